using System;

namespace JaldaVo.Chronos.Plugin
{

    /// <summary>
    ///    Dynamic property container on which dynamic properties are defined that are private to the container.
    ///    The parameter of the <see cref="DynamicPropertiesValueProviderAttribute"/> of this shall be
    ///    the corresponding <see cref="DynamicPropertyMasterAttribute"/> property.
    ///    The master property itself shouldn't be visible.
    /// </summary>
    /// <remarks>Example: the master property might be used to trigger the editor itself if it needs to be different than the work task</remarks>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]

    public class DynamicPropertyMasterAttribute : Attribute
    {
        /// <summary>
        /// Takes no arguments, so the attribute only marks a member as the master. Any link to
        /// dynamic properties must come from a DynamicPropertiesValueProviderAttribute that names
        /// this member.
        /// </summary>
        public DynamicPropertyMasterAttribute()
        {
        }
    }

}
