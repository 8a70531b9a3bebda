/*
 * Holds one record granting a user, identified by Guid, access to a gate by integer id, with a
 * long access type; each property wraps a field and stores values unchecked.
 */
using Dalnoro.SharedConcepts;
using System;



namespace Dalnoro.Data
{
    public class UserGate : EntityBaseType
    {
        int id;
        Guid userId;
        int gateId;
        long accessType;
        Gate gate;
        User user;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public int GateId
        {
            get { return gateId; }
            set { gateId = value; }
        }

        public long AccessType
        {
            get { return accessType; }
            set { accessType = value; }
        }

        /// <summary>
        /// Assigning Gate or User does not update GateId or UserId, so callers must keep each
        /// reference and its id in step.
        /// </summary>
        public virtual Gate Gate
        {
            get { return gate; }
            set { gate = value; }
        }

        public virtual User User
        {
            get { return user; }
            set { user = value; }
        }
    }
}
