/*
 * Holds one machine object reference and a list of its child trees, which the offline
 * configuration service builds recursively; ToString shows the reference and, when there are
 * children, how many.
 */
namespace Telbezo.Palplus.PalPlusApi
{
   using System.Collections.Generic;
   using System.Linq;
   using Telbezo.Palplus.Base;

   /// <summary>
   /// A machine object reference together with the trees of its children.
   /// </summary>
   internal class MachineObjectTree : ITree<MachineObjectReference>
   {
      private readonly List<ITree<MachineObjectReference>> children;

      public MachineObjectTree(MachineObjectReference node, IEnumerable<ITree<MachineObjectReference>> children)
      {
         Node = node;
         // A null child sequence becomes an empty list, and ToList copies the given sequence, so
         // later changes to the caller's collection do not reach this tree.
         this.children = children == null ? new List<ITree<MachineObjectReference>>() : children.ToList();
      }

      public MachineObjectReference Node { get; private set; }

      public IEnumerable<ITree<MachineObjectReference>> Children
      {
         get { return children; }
      }

      public override string ToString()
      {
         return Node + (children.Count > 0 ? " [" + children.Count + " children]" : string.Empty);
      }
   }
}
