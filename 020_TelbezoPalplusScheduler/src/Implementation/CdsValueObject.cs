/*
 * Holds one client's id, description and role as a lock record; the setters are private and only
 * the constructor assigns them.
 */
namespace Telbezo.Palplus.Scheduler.Implementation
{
    using System;

    internal class CdsValueObject
    {
        public string Description { get; private set; }

        public string ClientId { get; private set; }

        public string Role { get; private set; }

        public CdsValueObject(string clientId, string description, string role)
        {
            // Empty client ids fail like null ones, while an empty description passes and the role
            // isn't checked at all.
            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentNullException("clientId");
            }

            if (description == null)
            {
                throw new ArgumentNullException("description");
            }

            Description = description;
            ClientId = clientId;
            Role = role;
        }
    }
}
