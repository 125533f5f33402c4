// Stand-in for osmdroid's tile provider, tile modules and tile sources (Osmdroid.TileProvider,
// .Modules, .TileSource, .Util): a provider array asks its module providers, in order, for a tile
// of a zoom they cover, through each module's tile loader. Tiles load when asked, on the caller's
// thread.
using System.Collections.Generic;
using System.IO;
using Android.Graphics;
using Android.Graphics.Drawables;
using Osmdroid.TileProvider.Modules;
using Osmdroid.TileProvider.TileSource;

namespace Osmdroid.TileProvider
{
    public interface IRegisterReceiver
    {
    }

    public class MapTile : Java.Lang.Object
    {
        int x, y;

        public MapTile(int zoomLevel, int tileX, int tileY)
        {
            ZoomLevel = zoomLevel;
            x = tileX;
            y = tileY;
        }

        public int ZoomLevel { get; private set; }

        public int GetX()
        {
            return x;
        }

        public int GetY()
        {
            return y;
        }
    }

    public class MapTileRequestState : Java.Lang.Object
    {
        public MapTileRequestState(MapTile mapTile)
        {
            MapTile = mapTile;
        }

        public MapTile MapTile { get; private set; }
    }

    public abstract class MapTileProviderBase : Java.Lang.Object
    {
        public abstract Drawable GetMapTile(MapTile tile);
    }

    public class MapTileProviderArray : MapTileProviderBase
    {
        public MapTileProviderArray(ITileSource tileSource, IRegisterReceiver registerReceiver)
        {
            TileSource = tileSource;
            MTileProviderList = new List<MapTileModuleProviderBase>();
        }

        public ITileSource TileSource { get; private set; }

        protected IList<MapTileModuleProviderBase> MTileProviderList { get; private set; }

        // The first module provider that covers the tile's zoom and loads it gives the tile.
        public override Drawable GetMapTile(MapTile tile)
        {
            foreach (MapTileModuleProviderBase provider in MTileProviderList)
            {
                if (tile.ZoomLevel < provider.MinimumZoomLevel || tile.ZoomLevel > provider.MaximumZoomLevel)
                    continue;
                Drawable drawable = provider.LoadTile(new MapTileRequestState(tile));
                if (drawable != null)
                    return drawable;
            }
            return null;
        }
    }
}

namespace Osmdroid.TileProvider.Util
{
    // Registers the tile providers' receivers with the app's context; no provider here has one.
    public class SimpleRegisterReceiver : Java.Lang.Object, IRegisterReceiver
    {
        public SimpleRegisterReceiver(Android.Content.Context context)
        {
        }
    }
}

namespace Osmdroid.TileProvider.Modules
{
    public abstract class MapTileModuleProviderBase : Java.Lang.Object
    {
        protected MapTileModuleProviderBase(int threadPoolSize, int pendingQueueSize)
        {
        }

        protected internal abstract Java.Lang.IRunnable GetTileLoader();
        public abstract void SetTileSource(ITileSource tileSource);
        public abstract int MaximumZoomLevel { get; }
        public abstract int MinimumZoomLevel { get; }
        protected abstract string Name { get; }
        protected abstract string ThreadGroupName { get; }
        public abstract bool UsesDataConnection { get; }

        internal Drawable LoadTile(MapTileRequestState state)
        {
            return ((TileLoader)GetTileLoader()).LoadTile(state);
        }

        public abstract class TileLoader : Java.Lang.Object, Java.Lang.IRunnable
        {
            protected TileLoader(MapTileModuleProviderBase provider)
            {
            }

            public abstract Drawable LoadTile(MapTileRequestState state);

            // The provider array calls LoadTile when it needs a tile; no worker thread runs a queue.
            public void Run()
            {
            }
        }
    }

    public abstract class MapTileFileStorageProviderBase : MapTileModuleProviderBase
    {
        protected MapTileFileStorageProviderBase(IRegisterReceiver registerReceiver, int threadPoolSize, int pendingQueueSize)
            : base(threadPoolSize, pendingQueueSize)
        {
        }
    }
}

namespace Osmdroid.TileProvider.TileSource
{
    public interface ITileSource
    {
    }

    public abstract class BitmapTileSourceBase : Java.Lang.Object, ITileSource
    {
        protected BitmapTileSourceBase(string name, ResourceProxyString resourceId, int zoomMinLevel, int zoomMaxLevel, int tileSizePixels, string imageFilenameEnding)
        {
            MinimumZoomLevel = zoomMinLevel;
            MaximumZoomLevel = zoomMaxLevel;
        }

        public int MinimumZoomLevel { get; private set; }
        public int MaximumZoomLevel { get; private set; }

        // An undecodable tile gives no drawable.
        public Drawable GetDrawable(Stream stream)
        {
            Bitmap bitmap = BitmapFactory.DecodeStream(stream);
            return bitmap != null ? new BitmapDrawable(bitmap) : null;
        }
    }
}
