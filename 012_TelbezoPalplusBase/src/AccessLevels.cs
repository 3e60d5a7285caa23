/*
 * Flag set of user roles; All combines all three single roles, and LaboratorySupervisorAndAbove
 * omits LaboratoryAssistant.
 */
using System;

namespace Telbezo.Palplus.Base
{
    [Flags]
    public enum AccessLevels
    {
        None = 0,

        LaboratoryAssistant = 1,
        LaboratorySupervisor = 2,
        ServiceTechnician = 4,

        All = LaboratoryAssistant | LaboratorySupervisor | ServiceTechnician,
        LaboratorySupervisorAndAbove = LaboratorySupervisor | ServiceTechnician
    }
}
