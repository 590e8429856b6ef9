/*
 * User found under a group node. It holds a display name, job title, SIP address and a priority.
 * OcsUser uses that priority to order the users within one group when it builds its menu.
 */
using System;
using System.Collections.Generic;

namespace Elvolix.UCS.OcsUser
{
    public class OUMemberEntity : IComparable
    {
        private int _level;
        private List<OUEntity> _ou;
        /// <summary>
        /// OcsUser stores the directory's primary user address minus its first four characters, or
        /// null when the attribute is absent.
        /// </summary>
        private string _sipAddress;
        private string _employee;
        private string _name;
        private string _job;
        /// <summary>
        /// Parsed from the directory description. It is 0 when the description is missing or is not
        /// an integer.
        /// </summary>
        private int _employeePriority;
        private string _employeeWebUrl;
        private string _spUserValue;
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        public List<OUEntity> Ou
        {
            get { return _ou; }
            set { _ou = value; }
        }

        public string SipAddress
        {
            get { return _sipAddress; }
            set { _sipAddress = value; }
        }

        public string Employee
        {
            get { return _employee; }
            set { _employee = value; }

        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }

        }
        public string Job
        {
            get { return _job; }
            set { _job = value; }

        }
        public int EmployeePriority
        {
            get { return _employeePriority; }
            set { _employeePriority = value; }
        }
        public string EmployeeWebUrl
        {
            get { return _employeeWebUrl; }
            set { _employeeWebUrl = value; }

        }
        public string SpUserValue
        {
            get { return _spUserValue; }
            set { _spUserValue = value; }
        }


        /// <summary>
        /// Orders ascending by EmployeePriority, so 2 comes before 7. Null or another type returns
        /// 1, so this object sorts after it.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj != null && obj is OUMemberEntity)
            {
                OUMemberEntity member = (OUMemberEntity)obj;
                return this.EmployeePriority.CompareTo(member.EmployeePriority);
            }
            return 1;
        }
    }
}
