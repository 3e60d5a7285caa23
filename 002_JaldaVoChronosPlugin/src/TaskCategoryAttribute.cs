using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Attribute to place tasks in different categories in the task selection tree.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TaskCategoryAttribute : Attribute
    {
        /// <summary>
        /// Create task category attribute
        /// </summary>
        /// <param name="category">The <see cref="TaskCategory"/> in which to place the task</param>
        /// <param name="ranking"> A custom ranking value, used to overwrite the alphabetical ordering. The higher the first ranking number determines the placement.</param>
        public TaskCategoryAttribute(TaskCategory category, int ranking = 0)
        {
            // Category has a private setter, so it can only be set here.
            Category = category;
            // RankWithinCategory is publicly settable, so it may change after construction. With
            // the default of 0 the task is sorted by alphabet; for example, a task ranked 5 is
            // placed above one ranked 2.
            RankWithinCategory = ranking;
        }

        ///<summary>
        /// The task category this task is placed in.
        /// </summary>
        public TaskCategory Category { get; private set; }

        /// <summary>
        /// A position value, defining the placement of tasks within the category. Use 0 to indicate sorting by alphabet, the higher the value, the further to the top it gets placed.
        /// </summary>
        public int RankWithinCategory { get; set; }
    }
}
