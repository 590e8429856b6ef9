/*
 * Node of the directory group tree that OcsUser builds and renders. It holds a title, depth,
 * priority, a parent, child groups and member users. It implements IComparable so List.Sort can
 * order sibling groups by OuPriority.
 */
using System;
using System.Collections.Generic;
namespace Elvolix.UCS.OcsUser
{
    public class OUEntity : IComparable
    {
        /// <summary>
        /// Depth in the tree. OcsUser gives the root 1 and each child its parent's level plus one.
        /// </summary>
        private int _level;
        private List<OUMemberEntity> _members;
        private OUEntity _parent;
        private List<OUEntity> _children;
        private string _title;
        private int _ouPriority;
        private string _ouWebUrl;
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        public List<OUMemberEntity> Members
        {
            get { return _members; }
            set { _members = value; }
        }
        public OUEntity Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        public List<OUEntity> Children
        {
            get { return _children; }
            set { _children = value; }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public int OuPriority
        {
            get { return _ouPriority; }
            set { _ouPriority = value; }
        }
        public string OuWebUrl
        {
            get { return _ouWebUrl; }
            set { _ouWebUrl = value; }
        }


        /// <summary>
        /// Orders ascending by OuPriority: comparing 1 with 3 gives -1, so 1 sorts first. Null or a
        /// non-OUEntity returns 1, which places this object after it.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj != null && obj is OUEntity)
            {
                OUEntity ou = (OUEntity)obj;
                return this.OuPriority.CompareTo(ou.OuPriority);
            }
            return 1;
        }
    }
}
