using System.Collections.Generic;
using System.IO;
using Aga.Controls.Tree;
using Ninject.Modules;

namespace livewall.Sets
{
    /// <summary>
    /// One folder album for each folder that holds catalogue images. The images are sorted into
    /// their folders on the first LoadImages.
    /// </summary>
    public class FolderSetGroup : SetGroup
    {
        private IImagesDatabase imagesDB;

        public bool Loaded { get; private set; }

        [Ninject.Inject]
        public FolderSetGroup(IImagesDatabase imagesDB)
        {
            this.imagesDB = imagesDB;
            Name = Properties.Resources.folderGroupName;
        }

        public void LoadImages()
        {
            setList.Clear();
            Loaded = true;
            for (int i = 0; i < Set.Main.Count; i++)
                Add(Set.Main.Get(i));
        }

        public void Add(WallpapersDataset.ImageRow image)
        {
            if (!Loaded || image == null)
                return;
            string folder = Path.GetDirectoryName(image.path) ?? "";
            var set = FindFolder(folder);
            if (set == null)
            {
                set = new FolderSet(imagesDB, folder);
                Add(set);
            }
            set.Add(image);
        }

        public void Delete(WallpapersDataset.ImageRow image)
        {
            if (image == null)
                return;
            foreach (Set set in setList.ToArray())
            {
                // An emptied folder album goes away with its last image.
                if (set.Delete(image) && set.Count == 0)
                {
                    Delete(set);
                    Modified = true;
                }
            }
        }

        private FolderSet FindFolder(string folder)
        {
            foreach (FolderSet set in setList)
            {
                if (set.FolderPath == folder)
                    return set;
            }
            return null;
        }

        public override void UpdateNode(Node node)
        {
            base.UpdateNode(node);
            Modified = false;
        }
    }

    /// <summary>
    /// The groups of the album tree: the user's albums (after the main set) and the folders.
    /// </summary>
    public class SetGroups
    {
        public UserSetGroup UserGroup { get; private set; }
        public FolderSetGroup FolderGroup { get; private set; }
        public List<SetGroup> Groups { get; private set; }
        private bool userLoaded;

        [Ninject.Inject]
        public SetGroups(UserSetGroup userGroup, FolderSetGroup folderGroup, MainSet main)
        {
            UserGroup = userGroup;
            FolderGroup = folderGroup;
            Set.Main = main;
            Groups = new List<SetGroup>(new SetGroup[] { userGroup, folderGroup });
        }

        /// <summary>
        /// Loads the albums; the folders wait for their first expand.
        /// </summary>
        public void FastInit()
        {
            if (userLoaded)
                return;
            userLoaded = true;
            UserGroup.Init();
            UserGroup.Move(Set.Main, 0);
            UserGroup.Modified = false;
        }

        public void Init()
        {
            FastInit();
        }
    }

    public class SetsModule : NinjectModule
    {
        public override void Load()
        {
            Bind<MainSet>().ToSelf().InSingletonScope();
        }
    }

    public class SetGroupsModule : NinjectModule
    {
        public override void Load()
        {
            Bind<UserSetGroup>().ToSelf().InSingletonScope();
            Bind<FolderSetGroup>().ToSelf().InSingletonScope();
            Bind<SetGroups>().ToSelf().InSingletonScope();
        }
    }

    /// <summary>
    /// Builds the album tree's model: one node for each group, with its sets below.
    /// </summary>
    public static class SetTreeModel
    {
        public static TreeModel Build(List<SetGroup> groups)
        {
            var model = new TreeModel();
            foreach (var group in groups)
                model.Nodes.Add(group.BuildNode());
            return model;
        }
    }
}
