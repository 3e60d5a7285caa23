using System;
using System.Linq;

namespace Telbezo.PALSampleControl.TaskSDK
{
    /// <summary>
    /// Provides an option to declare a custom task categories 
    /// </summary>
    /// <remarks>
    /// Use your own namespace to declare your category, e.g. cover.MyCategories.
    /// This will ensure hat your categoy wont overlap with future category 
    /// declarations of the Chronos codebase.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class)]
    public class NamedTaskCategoryAttribute : JaldaVo.Chronos.Plugin.CustomTaskCategoryAttribute
    {
        private readonly string _name;

        public NamedTaskCategoryAttribute(string categoryName, int ranking = 0)
            : base(ranking)
        {
            // An empty name is rejected along with null, though both raise ArgumentNullException.
            if (string.IsNullOrEmpty(categoryName))
            {
                throw new ArgumentNullException("categoryName");
            }

            // The comparison is case-sensitive and checks only TaskCategory member names, so a
            // differently cased built-in name passes.
            if (Enum.GetNames(typeof(JaldaVo.Chronos.Plugin.TaskCategory)).Contains(categoryName))
            {
                throw new ArgumentOutOfRangeException("categoryName", "The category is a native category! Use the standart Taskcategory property!");
            }

            this._name = categoryName;
        }

        /// <summary>
        /// The name from the constructor is the only value this returns.
        /// </summary>
        public override string Name
        {
            get { return this._name; }
        }
    }
}
