/*
 * Stores one entry made of an employee number, integer Date and Time values, a status code, a
 * direction byte, a modification flag, the number of the device it came from, and the user linked
 * by both UserId and the User reference. The constructor sets nothing, so every field keeps its
 * type's default until assigned. No property checks or converts what it is given.
 */
namespace Dalnoro.Data
{
    using System;

    public class Recovery : EntityBaseType
    {
        // Field
        private int _id;

        private int _empNo;

        /// <summary>
        /// Date and Time are kept as plain ints; nothing here checks their ranges or combines them
        /// into a DateTime, so callers must encode and decode them consistently.
        /// </summary>
        private int _date;

        private int _time;

        /// <summary>
        /// Status and Direction stay raw numeric codes, with no enum property wrapping them here.
        /// </summary>
        private short _status;

        private bool _modify;

        private byte _direction;

        /// <summary>
        /// UserId and User are set independently, and assigning one does not change the other.
        /// </summary>
        private Guid _userId;

        private int _deviceNumber;

        private User _user;
        // Method 
        public Recovery()
        {
        }

        // Property

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int Emp_No
        {
            get
            {
                return _empNo;
            }
            set
            {
                _empNo = value;
            }
        }

        public int Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }

        public int Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        public short Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public bool Modify
        {
            get
            {
                return _modify;
            }
            set
            {
                _modify = value;
            }
        }

        public byte Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                _direction = value;
            }
        }

        public Guid UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }

        public int DeviceNumber
        {
            get
            {
                return _deviceNumber;
            }
            set
            {
                _deviceNumber = value;
            }
        }

        public virtual User User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }
    }
}
