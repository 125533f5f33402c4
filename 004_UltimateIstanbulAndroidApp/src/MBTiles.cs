/*
 * Serves offline map tiles from an MBTiles SQLite file. MBTileProvider opens the file through
 * MBTileSource.CreateFromFile, which reads the zoom range and tile size from the data. It then
 * registers an MBTileModuleProvider whose TileLoader turns each tile request into a row lookup and
 * then a drawable. The open database and the active source are held in static fields, so one file
 * is served at a time and every loader thread reads through the same connection.
 */
using System;

using Android.App;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.IO;
using System.IO;
using Osmdroid.Util;
using Osmdroid.Util.Constants;
using Osmdroid.TileProvider;
using Osmdroid.TileProvider.Modules;
using Osmdroid.TileProvider.TileSource;

using Osmdroid.Views.Overlay;
using Osmdroid;

namespace UltimateIstanbul.AndroidApp
{
    public class MBTileProvider : MapTileProviderArray
    {

        public MBTileProvider(IRegisterReceiver receiverRegistrar, Java.IO.File file)
            : base(MBTileSource.CreateFromFile(file), receiverRegistrar)
        {

            // Adding the module to the provider list is what sends tile requests to the archive;
            // the base class receives only the source.
            MBTileModuleProvider moduleProvider = new MBTileModuleProvider(receiverRegistrar, file, (MBTileSource)TileSource);
            MTileProviderList.Add(moduleProvider);

        }

    }

    public class MBTileSource : BitmapTileSourceBase
    {
        public static string TABLE_TILES = "tiles";
        public static string COL_TILES_ZOOM_LEVEL = "zoom_level";
        public static string COL_TILES_TILE_COLUMN = "tile_column";
        public static string COL_TILES_TILE_ROW = "tile_row";
        public static string COL_TILES_TILE_DATA = "tile_data";

        public static int MinZoom = 12;
        public static int MaxZoom = 17;
        public static int TileSizePixels = 256;

        /// <summary>
        /// Because this field is static, all instances share it: a later CreateFromFile closes the
        /// previous connection, and earlier sources then read through the new one.
        /// </summary>
        protected static Android.Database.Sqlite.SQLiteDatabase db;

        protected Java.IO.File Archive;

        protected MBTileSource(int minZoom, int maxZoom, int tileSizePixels, Java.IO.File file, SQLiteDatabase database)
            : base("MBTiles", ResourceProxyString.OfflineMode, minZoom, maxZoom, tileSizePixels, ".png")
        {
            Archive = file;
            db = database;
        }

        public static MBTileSource CreateFromFile(Java.IO.File file)
        {

            // Read-only access is enough because tiles are only queried; without localized
            // collators, Android does not need its locale metadata table in the file.
            DatabaseOpenFlags flags = DatabaseOpenFlags.OpenReadonly | DatabaseOpenFlags.NoLocalizedCollators;

            int tileSizePixels = TileSizePixels;

            // The database opened before is replaced by this one, so it is closed.
            if (db != null)
                db.Close();
            db = SQLiteDatabase.OpenDatabase(file.AbsolutePath, null, flags);

            // GetInt returns -1 when there is no row or, as MIN gives over an empty table, a NULL.
            int val = GetInt(db, "SELECT MIN(zoom_level) FROM tiles;");
            // With an empty table, both queries fall back to the defaults of 12 and 17; a file
            // that holds zooms 10 to 16 gives 10 and 16.
            int minZoom = (val > -1) ? val : MinZoom;

            val = GetInt(db, "SELECT MAX(zoom_level) FROM tiles;");
            int maxZoom = (val > -1) ? val : MaxZoom;


            System.IO.MemoryStream stream = null;
            // At most one row is fetched, and the height of its decoded bitmap becomes the tile
            // size for the whole archive; the width is not read.
            SQLiteCursor mCur = (SQLiteCursor)db.RawQuery("SELECT tile_data FROM tiles LIMIT 0,1", new string[] { });
            if (mCur.Count != 0)
            {
                // get the first image, just to check its size
                mCur.MoveToFirst();
                stream = new System.IO.MemoryStream(mCur.GetBlob(0));
                Bitmap t = BitmapFactory.DecodeStream(stream);
                tileSizePixels = t.Height;
            }
            mCur.Close();
            return new MBTileSource(minZoom, maxZoom, tileSizePixels, file, db);
        }

        protected static int GetInt(SQLiteDatabase db, string sql)
        {
            SQLiteCursor mCur = (SQLiteCursor)db.RawQuery(sql, new string[] { });

            int ret = -1;
            if (mCur.Count != 0)
            {

                // get the first
                mCur.MoveToFirst();
                ret = mCur.IsNull(0) ? -1 : mCur.GetInt(0);

            }
            mCur.Close();

            return ret;
        }



        public System.IO.MemoryStream GetInputStream(MapTile pTile)
        {
            try
            {
                System.IO.MemoryStream stream = null;
                String[] columns = new String[] { COL_TILES_TILE_DATA };
                // osmdroid numbers rows from the top while MBTiles numbers them from the bottom,
                // so the row is flipped: zoom 12 has 4096 rows, and tile y 1500 is stored as row
                // 4096 - 1500 - 1 = 2595. Column and zoom are passed through unchanged.
                String[] selectionArgs = new String[]{ pTile.GetX().ToString(),
                        ("" + ((int)Math.Pow(2.0, pTile.ZoomLevel) - pTile.GetY() - 1)), pTile.ZoomLevel.ToString() };

                // The values are bound to the placeholders in order: column, row, then zoom.
                SQLiteCursor mCur = (SQLiteCursor)db.Query(TABLE_TILES, columns,
                         "tile_column=? and tile_row=? and zoom_level=?", selectionArgs, null, null, null);
                if (mCur.Count != 0)
                {
                    // get the first image if at least one exists
                    mCur.MoveToFirst();
                    stream = new System.IO.MemoryStream(mCur.GetBlob(0));
                }
                mCur.Close();
                if (stream != null)
                {
                    return stream;
                }
            }
            catch (System.Exception e)
            {
            }
            // Null means either that the tile is missing or that the query threw; the exception is
            // swallowed, so the loader sees both cases the same way.
            return null;
        }
    }

    /**
     * A MapTileModuleProvider for the MBTilesArchives.
     */
    public class MBTileModuleProvider : MapTileFileStorageProviderBase
    {
        /**
         * The current MBTilesArchive
         */
        public static MBTileSource moduleTileSource;

        private TileLoader tileLoader;

        /// <summary>
        /// The source goes into a static field, so a second provider replaces the source that every
        /// loader reads.
        /// </summary>
        public MBTileModuleProvider(IRegisterReceiver receiverRegistrar, Java.IO.File file, MBTileSource tileSource)
            : base(receiverRegistrar, 1, 1)
        {
            moduleTileSource = tileSource;
            tileLoader = new TileLoader(this);
        }

        protected override Java.Lang.IRunnable GetTileLoader()
        {
            return tileLoader;
        }

        /// <summary>
        /// Sources of any other type are ignored, and the current archive stays active.
        /// </summary>
        public override void SetTileSource(Osmdroid.TileProvider.TileSource.ITileSource p0)
        {
            if (p0 is MBTileSource)
            {
                moduleTileSource = (MBTileSource)p0;
            }
        }

        /// <summary>
        /// The zoom limits are the archive's, as CreateFromFile read them.
        /// </summary>
        public override int MaximumZoomLevel
        {
            get { return moduleTileSource.MaximumZoomLevel; }
        }

        public override int MinimumZoomLevel
        {
            get { return moduleTileSource.MinimumZoomLevel; }
        }

        protected override string Name
        {
            get { return "MBTiles File Archive Provider"; }
        }

        protected override string ThreadGroupName
        {
            get { return "mbtilesarchive"; }
        }

        /// <summary>
        /// False marks the provider as offline, so it needs no network connection.
        /// </summary>
        public override bool UsesDataConnection
        {
            get { return false; }
        }


        private class TileLoader : MapTileModuleProviderBase.TileLoader
        {
            public TileLoader(MBTileModuleProvider moduleProvider) : base(moduleProvider) { }
            /// <summary>
            /// Returns null when the tile is absent or loading fails, and closes the stream in
            /// every case, including after a successful decode.
            /// </summary>
            public override Drawable LoadTile(MapTileRequestState pState)
            {
                MapTile tile = pState.MapTile;

                System.IO.MemoryStream mfile = null;
                try
                {
                    mfile = MBTileModuleProvider.moduleTileSource.GetInputStream(tile);
                    if (mfile != null)
                    {
                        return MBTileModuleProvider.moduleTileSource.GetDrawable(mfile);
                    }

                }
                catch (System.Exception e)
                {

                }
                finally
                {
                    if (mfile != null)
                    {
                        mfile.Close();
                    }
                }
                return null;
            }


        }

    }
}
