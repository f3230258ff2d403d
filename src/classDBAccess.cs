/*
 * Stores per-movie data in a local SQLite file in the working directory: title and thumbnail URL,
 * the paths of the flv, mp3 and mp4 files, and a thumbnail bitmap, each in its own table keyed by
 * movie id. The constructor creates the schema on first run and then opens one connection that
 * every method shares for the object's lifetime. A movie's FILE row must be created with
 * InsertflvFile before any Update*File call can change it. Deletes that span several tables run
 * between BeginTran and CommitTran on that shared connection, so they are committed together.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;

namespace NicoNicoPun
{
    class classDBAccess
    {
        /// <summary>
        /// The single connection opened in the constructor and used by every query; only the
        /// finalizer closes it.
        /// </summary>
        SQLiteConnection _con;
        /// <summary>
        /// Holds the current transaction from BeginTran until CommitTran sets it back to null.
        /// </summary>
        SQLiteTransaction _transaction;
        public classDBAccess()
        {
            // The schema is created only when the file is absent, so an existing file is used as
            // it is.
            if (!File.Exists("NicoNicoPun.db"))
            {
                // Init runs before _con is opened; opening its own connection creates the file,
                // and the tables are then added to it.
                Init();
            }
            _con = new SQLiteConnection(@"Data Source=NicoNicoPun.db");
            _con.Open();
        }

        /// <summary>
        /// Releases the shared connection when the garbage collector finalizes this object.
        /// </summary>
        ~classDBAccess()
        {
            _con.Dispose();
        }

        public void BeginTran()
        {
            // SQLite transactions belong to the connection, so statements run on _con after this
            // call are part of the transaction until CommitTran.
            _transaction = _con.BeginTransaction();
        }

        public void CommitTran()
        {
            _transaction.Commit();
            _transaction = null;
        }

        /// <summary>
        /// Every table uses MOVIEID as its primary key, so each table holds at most one row per
        /// movie, and a second insert with the same id fails.
        /// </summary>
        private void Init()
        {
            // テーブルを作る
            using (SQLiteConnection con = new SQLiteConnection(@"Data Source=NicoNicoPun.db"))
            {
                con.Open();
                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    // 画像ファイルの情報
                    cmd.CommandText = "CREATE TABLE INFO (MOVIEID NVARCHAR(20) PRIMARY KEY,IMAGEURL NVARCHAR(256),TITLE NVARCHAR(256))";
                    cmd.ExecuteNonQuery();

                    // ファイルの情報
                    cmd.CommandText = "CREATE TABLE FILE (MOVIEID NVARCHAR(20) PRIMARY KEY,FLVFILE NVARCHAR(256),MP3FILE NVARCHAR(256),MP4FILE NVARCHAR(256))";
                    cmd.ExecuteNonQuery();
                    
                    // ビットマップの情報
                    cmd.CommandText = "CREATE TABLE BITMAP (MOVIEID NVARCHAR(20) PRIMARY KEY,BMP BLOB)";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes one movie from all three tables inside one transaction; a table with no row for
        /// the id simply deletes nothing.
        /// </summary>
        public void DeleteRecord(string movieId)
        {
            BeginTran();
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                // INFOテーブルのレコードを削除する
                cmd.CommandText = "DELETE FROM INFO WHERE MOVIEID = @movieId";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();

                // FILEテーブルのレコードを削除する
                cmd.CommandText = "DELETE FROM FILE WHERE MOVIEID = @movieId";
                param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();

                // BITMAPテーブルのレコードを削除する
                cmd.CommandText = "DELETE FROM BITMAP WHERE MOVIEID = @movieId";
                param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
            }
            CommitTran();
        }

        /// <summary>
        /// Clears cached titles, thumbnail URLs and bitmaps for every movie but leaves the FILE
        /// table, so stored file paths survive and the file lookups still find them.
        /// </summary>
        public void DeleteCash()
        {
            BeginTran();
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM INFO";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DELETE FROM BITMAP";
                cmd.ExecuteNonQuery();
            }
            CommitTran();
        }

        /// <summary>
        /// Adds the INFO row for a movie. Because MOVIEID is the primary key, calling this for an
        /// id that is already stored raises a constraint error rather than overwriting the row.
        /// </summary>
        public void InsertInfo(String movieId, classMovieInfo info)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"INSERT INTO INFO (MOVIEID, IMAGEURL, TITLE) VALUES(@movieId,@imageUrl,@title)";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                
                param = cmd.CreateParameter();
                param.ParameterName = "@imageUrl";
                param.Value = info.imageURL;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = "@title";
                param.Value = info.title;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns null when the movie has no INFO row. Columns are read by position, so the TITLE,
        /// IMAGEURL order in the SELECT must match reader[0] and reader[1]; "as string" turns a
        /// NULL column into null instead of throwing.
        /// </summary>
        public classMovieInfo SelectInfo(string movieId)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"SELECT TITLE,IMAGEURL FROM INFO WHERE MOVIEID = @movieId";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        classMovieInfo ret = new classMovieInfo();
                        ret.title = reader[0] as string;
                        ret.imageURL = reader[1] as string;
                        return ret;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the movie's FILE row with all three paths set to empty strings. The Update*File
        /// methods only modify an existing row, so this must run first; otherwise their UPDATE
        /// matches nothing and the path is not stored, with no error.
        /// </summary>
        public void InsertflvFile(String movieId)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"INSERT INTO FILE (MOVIEID, FLVFILE, MP3FILE, MP4FILE) VALUES(@movieId,'','','')";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sets only the flv path on the existing FILE row; the mp3 and mp4 columns keep their
        /// values.
        /// </summary>
        public void UpdateflvFile(String movieId, String flvPath)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"UPDATE FILE SET FLVFILE = @flvFile WHERE MOVIEID = @movieId";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@flvFile";
                param.Value = flvPath;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same as UpdateflvFile for the mp3 column; it also needs the row from InsertflvFile.
        /// </summary>
        public void Updatemp3File(String movieId, String mp3Path)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"UPDATE FILE SET MP3FILE = @mp3Path WHERE MOVIEID = @movieId";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@mp3Path";
                param.Value = mp3Path;
                cmd.Parameters.Add(param);
                param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same as UpdateflvFile for the mp4 column; it also needs the row from InsertflvFile.
        /// </summary>
        public void Updatemp4File(string movieId, string mp4Path)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"UPDATE FILE SET MP4FILE = @mp4Path WHERE MOVIEID = @movieId";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@mp4Path";
                param.Value = mp4Path;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns null when the movie has no FILE row. It returns an empty string when the row
        /// exists but no flv path has been stored yet, so callers can tell the two cases apart.
        /// </summary>
        public string SelectFlvFile(String movieId)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"SELECT FLVFILE FROM FILE WHERE MOVIEID = @movieId";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return reader[0] as string;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the same null and empty-string results as SelectFlvFile, for the mp3 column.
        /// </summary>
        public string SelectMp3File(String movieId)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"SELECT MP3FILE FROM FILE WHERE MOVIEID = @movieId";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return reader[0] as string;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the same null and empty-string results as SelectFlvFile, for the mp4 column.
        /// </summary>
        public string SelectMp4File(string movieId)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"SELECT MP4FILE FROM FILE WHERE MOVIEID = @movieId";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return reader[0] as string;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a movie id from a stored flv path, which must match the stored text exactly.
        /// FLVFILE is not unique, so when several rows share a path only the first row read is
        /// returned; it returns null when none match.
        /// </summary>
        public string SelectMovieIdFromFlvFile(string flvFile)
        {
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"SELECT MOVIEID FROM FILE WHERE FLVFILE = @flvFile";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@flvFile";
                param.Value = flvFile;
                cmd.Parameters.Add(param);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return reader[0] as string;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the bitmap as a BLOB encoded in BMP format; a second call for the same id fails
        /// on the primary key.
        /// </summary>
        public void InsertBmpFile(String movieId, Bitmap bmp)
        {
            MemoryStream ms = new MemoryStream();
            // Save leaves the stream position at the end, so the position is reset to 0 before
            // copying. The array is sized from ms.Length, so one Read copies the whole image.
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] img = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(img, 0, Convert.ToInt32(ms.Length));

            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"INSERT INTO BITMAP (MOVIEID, BMP) VALUES(@movieId,@bmp)";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = "@bmp";
                param.Value = img;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns null when no BITMAP row exists; otherwise it decodes the stored bytes back into
        /// a Bitmap.
        /// </summary>
        public Bitmap SelectBmpFile(String movieId)
        {
            Bitmap ret = null;
            using (SQLiteCommand cmd = _con.CreateCommand())
            {
                cmd.CommandText = @"SELECT BMP FROM BITMAP WHERE MOVIEID = @movieId";
                SQLiteParameter param = cmd.CreateParameter();
                param.ParameterName = "@movieId";
                param.Value = movieId;
                cmd.Parameters.Add(param);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The cast expects the BLOB written by InsertBmpFile; a NULL in that
                        // column would make it fail.
                        byte[] bData = (byte[])reader[0];
                        // The stream is left open, because Image.FromStream needs its stream to
                        // stay open while the returned image is used.
                        MemoryStream ms = new MemoryStream(bData);
                        ret = (Bitmap)Bitmap.FromStream(ms);
                    }
                }
            }
            return ret;
        }
    }
}
