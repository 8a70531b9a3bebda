/*
 * Holds one record linking a user, identified by Guid, to a card with a short card number; each
 * property wraps a field and stores values unchecked.
 */
using Dalnoro.SharedConcepts;
using System;



namespace Dalnoro.Data
{
    public class UserCard : EntityBaseType
    {
        int id;
        short cardNo;
        Guid userId;
        Card card;
        User user;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public short Card_No
        {
            get { return cardNo; }
            set { cardNo = value; }
        }

        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// Setting Card leaves Card_No untouched; the reference and the number are stored
        /// separately.
        /// </summary>
        public virtual Card Card
        {
            get { return card; }
            set { card = value; }
        }

        public virtual User User
        {
            get { return user; }
            set { user = value; }
        }
    }
}
