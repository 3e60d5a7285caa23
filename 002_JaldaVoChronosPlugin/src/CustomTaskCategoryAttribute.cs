using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Places a task in a category of its own name in the task selection tree.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public abstract class CustomTaskCategoryAttribute : Attribute
    {
        protected CustomTaskCategoryAttribute(int ranking)
        {
            RankWithinCategory = ranking;
        }

        public abstract string Name { get; }

        public int RankWithinCategory { get; set; }
    }
}
