namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Tests a <see cref="VisibilityLevels"/> for the components it grants access to.
    /// </summary>
    public static class VisibilityLevelsExtensions
    {
        /// <summary>
        /// True if the level grants access to the component; the level's values are those of
        /// <see cref="VisibilityComponents"/>.
        /// </summary>
        public static bool HasComponent(this VisibilityLevels visibility, VisibilityComponents component)
        {
            return ((VisibilityComponents)visibility & component) == component;
        }
    }
}
