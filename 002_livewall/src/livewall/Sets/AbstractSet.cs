/*
 * Keeps ordered groups of wallpaper sets, finds a set by position, ID or name, and turns a group
 * into a tree node with one child per set. The user group loads its sets from the sets table
 * sorted by place. After each add, delete or move it rewrites every user set's Place to match its
 * list index and rebuilds the attached menu. Menu items show each set's name and count. Clicking
 * one makes that set current, stores its ID under CurrentSet and moves the check mark to that
 * item. Init must run after construction to fill the list.
 */
using System;
using System.Collections.Generic;
using Aga.Controls.Tree;

namespace livewall.Sets
{
    public class SetGroup
    {
        public string Name { get; set; }
        public bool Modified {get;set;}

        /// <summary>
        /// List order is the display order for both the tree and the menu, and in the user group it
        /// also becomes each set's Place.
        /// </summary>
        protected List<Set> setList = new List<Set>();

        public SetGroup()
        {
            Modified = false;
        }

        public virtual Set Get(int i)
        {
            return setList[i];
        }

        /// <summary>
        /// Linear scan that returns the first set with a matching ID, or null when no set matches.
        /// </summary>
        public virtual Set GetByID(int id)
        {
            foreach (Set s in setList)
            {
                if (s.ID == id)
                    return s;
            }
            return null;
        }
        /// <summary>
        /// Uses string == on names, so the match is ordinal and case-sensitive. Returns null when
        /// no set matches.
        /// </summary>
        public virtual Set GetByName(string name)
        {
            foreach (Set s in setList)
            {
                if (s.Name == name)
                    return s;
            }
            return null;
        }

        /// <summary>
        /// Removes before inserting, so index counts positions in the list without the set. With
        /// A,B,C, Move(A,2) leaves B,C and then gives B,C,A. A set not in the list is just
        /// inserted.
        /// </summary>
        public virtual void Move(Set set, int index)
        {
            int i = setList.IndexOf(set);
            if (i >= 0)
            {
                setList.RemoveAt(i);
            }
            setList.Insert(index, set);
        }

        /// <summary>
        /// A set already in the list is ignored and leaves Modified as it was.
        /// </summary>
        public virtual void Add(Set set)
        {
            if (!setList.Contains(set))
            {
                setList.Add(set);
                Modified = true;
            }
        }

        public virtual void Add(WallpapersDataset.ImageRow image, Set set)
        {
            set.Add(image);
        }

        /// <summary>
        /// Images in a read-only set stay in place without any error.
        /// </summary>
        public void Delete(Set set, WallpapersDataset.ImageRow image)
        {
            if (!set.ReadOnly)
            {
                set.Delete(image);
            }
        }

        public virtual void Delete(Set set)
        {
            if (setList.Contains(set))
            {
                setList.Remove(set);
            }
        }

        public int Count
        {
            get { return setList.Count; }
        }

        /// <summary>
        /// The group node's Tag holds the group, while each child's Tag holds its Set, so the Tag
        /// type tells group nodes from set nodes.
        /// </summary>
        public virtual Node BuildNode()
        {
            Node n = new Node();
            n.Text = Name;
            n.Tag = this;
            UpdateNode(n);
            return n;

        }

        protected virtual void onRename()
        {
        }

        /// <summary>
        /// Clears the children first, so a repeated call rebuilds the list of child nodes instead
        /// of appending to it.
        /// </summary>
        public virtual void UpdateNode(Node node)
        {
            node.Nodes.Clear();
            foreach (Set s in setList)
            {
                Node n = new Node();
                n.Text = s.Name;
                n.Tag = s;
                node.Nodes.Add(n);
            }
        }
    }

    public class UserSetGroup : SetGroup
    {
        protected WallpapersDataset.SetDataTable Sets;
        private System.Data.DataView SetsView;

        protected WallpapersDataset.SetItemDataTable SetItems;
        protected WallpapersDataset.ImageDataTable Images;
        private IImagesDatabase _imagesDB;
        private ISetsDatabase _setsDB;

        private System.Windows.Forms.MenuItem _setMenu;
        public System.Windows.Forms.MenuItem SetMenu
        {
            get
            {
                return _setMenu;
            }
            set
            {
                _setMenu = value;
                UpdateMenu();
            }
        }

        [Ninject.Inject]
        public UserSetGroup(IImagesDatabase imagesDB, ISetsDatabase setsDB)
            : base()
        {
            Sets = setsDB.Sets;
            SetsView = new System.Data.DataView(Sets);
            // CurrentRows leaves out rows already marked deleted, and sorting on place gives the
            // stored order.
            SetsView.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
            SetsView.Sort = "place";
            SetItems = setsDB.SetItems;
            Images = imagesDB.Images;
            _imagesDB = imagesDB;
            _setsDB = setsDB;
            
            Name = livewall.Properties.Resources.userGroupName;
        }

        /// <summary>
        /// Does not clear the list first, so each call appends a new UserSet for every row in the
        /// view.
        /// </summary>
        public void Init()
        {
            foreach (System.Data.DataRowView setRow in SetsView)
            {
                setList.Add(new UserSet((WallpapersDataset.SetRow)setRow.Row, _imagesDB, _setsDB));
            }
            UpdateMenu();
        }

        /// <summary>
        /// Does nothing until a menu has been assigned through SetMenu.
        /// </summary>
        private void UpdateMenu()
        {
            if (_setMenu == null)
            {
                return;
            }
            _setMenu.MenuItems.Clear();
            BuildSetMenu(_setMenu);
        }
        public override void Add(Set set)
        {
            base.Add(set);
            Renumerate();
            UpdateMenu();
        }

        public override void Delete(Set set)
        {
            // Marks the table row with this set's ID and parent id 0 as deleted, then removes the
            // set from the list.
            WallpapersDataset.SetRow setRow = Sets.FindByidparentid(set.ID,0);
            setRow.Delete();
            base.Delete(set);

            Renumerate();
            UpdateMenu();
        }

        public void BuildSetMenu(System.Windows.Forms.MenuItem parent)
        {
            parent.MenuItems.Clear();

            foreach (Set s in setList)
            {
                // The label is the name and then the count, so a set named Nature with Count 12
                // shows as Nature (12).
                System.Windows.Forms.MenuItem item = new System.Windows.Forms.MenuItem(string.Format("{0} ({1})", s.Name, s.Count), MenuClick);
                item.Tag = s;
                // Checks only the item for the set that is current when the menu is built.
                if (Set.Current == s)
                {
                    item.Checked = true;
                }
                parent.MenuItems.Add(item);
            }
        }
        private void MenuClick(object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.MenuItem)
            {
                Set set = (sender as System.Windows.Forms.MenuItem).Tag as Set;
                Set.Current = set;
                // The ID is stored as a string under the CurrentSet key.
                Services.Get<IValues>()["CurrentSet"] = set.ID.ToString();
                System.Windows.Forms.MenuItem item = sender as System.Windows.Forms.MenuItem;
                System.Windows.Forms.Menu p = item.Parent;
                // Unchecks every sibling so that only the clicked item stays checked.
                foreach (System.Windows.Forms.MenuItem mi in p.MenuItems)
                {
                    mi.Checked = false;
                }
                item.Checked = true;
            }
        }

        public override void Move(Set set, int index)
        {
            base.Move(set, index);

            Renumerate();
            UpdateMenu();
        }

        /// <summary>
        /// Gives each UserSet a Place equal to its zero-based list index, and other kinds of Set
        /// are left alone. After Move(A,2) on A,B,C, B gets 0, C gets 1 and A gets 2.
        /// </summary>
        private void Renumerate()
        {
            foreach (Set set in setList)
            {
                if (set is UserSet)
                {
                    (set as UserSet).Place = setList.IndexOf(set);
                }
            }
        }
    }
}
