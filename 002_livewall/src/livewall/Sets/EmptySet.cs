/*
 * A set with nothing in it: Count is always 0 and both Get overloads return null, so callers stop
 * at their empty or null checks.
 */
namespace livewall.Sets
{
    class EmptySet:Set
    {
        public override int Count
        {
            get
            {
                return 0;
            }
        }

        public EmptySet()
            : base(null)
        { 
        
        }

        public override WallpapersDataset.ImageRow Get(int index)
        {
            return null;  
        }

        public override WallpapersDataset.ImageRow Get(string path)
        {
            return null;
        }
    }
}
