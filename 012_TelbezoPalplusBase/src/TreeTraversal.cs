/*
 * Walks an ITree<T> depth first, calling func on each node's value, with PreOrder visiting a node
 * before its children and PostOrder after them. Both stop as soon as func returns true and report
 * whether it ever did.
 */
namespace Telbezo.Palplus.Base
{
    using System;

    public static class TreeTraversal<T> where T : ITree<T>
    {
        public static bool PreOrder(ITree<T> node, Func<T, bool> func)
        {
            if (func(node.Node))
            {
                return true;
            }

            foreach (var child in node.Children)
            {
                if (TreeTraversal<T>.PreOrder(child, func))
                {
                    return true;
                }
            }

            return false;
        }        

        public static bool PostOrder(ITree<T> node, Func<T, bool> func)
        {
            foreach (var child in node.Children)
            {
                if (TreeTraversal<T>.PostOrder(child, func))
                {
                    return true;
                }
            }

            return func(node.Node);
        }
    }
}
