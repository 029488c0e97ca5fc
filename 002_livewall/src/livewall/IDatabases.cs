/*
 * Typed dataset tables for images, sets and set items, each paired with a method that hands out
 * new row ids.
 */
namespace livewall
{
    public interface IImagesDatabase
    {
        WallpapersDataset.ImageDataTable Images { get; }
        int NextImageId();
    }

    public interface ISetsDatabase
    {
        WallpapersDataset.SetDataTable Sets { get; }
        WallpapersDataset.SetItemDataTable SetItems { get; }
        int NextSetId();
        int NextSetItemId();
    }
}
