/*
 * Keeps one cached SQLite connection and uses it to read and write team rows, job rows and
 * location fixes. Every public method first awaits GetConnection, which opens lorriDex.db3 in the
 * context's files folder and creates the TeamList, GeoTrackTable and JobList tables before handing
 * the connection out, so no query runs before its table exists. The connection task sits in static
 * fields, so all callers in the process share it. Writes log the row key and return the library's
 * count of rows affected.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using lorriDex.CitizenPublic.Data;
using SQLite;

namespace lorriDex.CitizenPublic
{
    /// <summary>
    /// The app's local SQLite database, in the app's files folder. Tables are created on first use.
    /// </summary>
    public static class DbUtils
    {
        /// <summary>
        /// The pending or finished open of the database, kept with _dbPath so that a different
        /// files folder gets a fresh connection.
        /// </summary>
        private static Task<SQLiteAsyncConnection> _db;
        private static string _dbPath;

        /// <summary>
        /// Callers that arrive while the tables are still being created wait for the same task.
        /// </summary>
        private static Task<SQLiteAsyncConnection> GetConnection(Context ctx)
        {
            string path = Path.Combine(ctx.FilesDir.AbsolutePath, "lorriDex.db3");
            // A new open starts only on the first call or when the path changes; any other call
            // returns the same task, whether it has finished or not.
            if (_db == null || _dbPath != path)
            {
                _dbPath = path;
                _db = OpenConnection(path);
            }
            return _db;
        }

        private static async Task<SQLiteAsyncConnection> OpenConnection(string path)
        {
            var db = new SQLiteAsyncConnection(path);
            // Creating a table that already exists leaves its rows in place, so this can run on
            // every open.
            await db.CreateTableAsync<TeamList>();
            await db.CreateTableAsync<GeoTrackTable>();
            await db.CreateTableAsync<JobList>();
            return db;
        }

        public static async Task<List<TeamList>> GetAllTeamList_m(Context ctx)
        {
            var db = await GetConnection(ctx);
            return await db.Table<TeamList>().ToListAsync();
        }

        public static async Task<int> InsertTeamListToDbAsync_m(TeamList item, Context ctx)
        {
            var db = await GetConnection(ctx);
            Android.Util.Log.Debug("MonoQuavaVan", "DbUtils::InsertTeamListToDbAsync_m " + item.UserEmailPlusTeamId);
            // Insert fails on a duplicate primary key, so rows that already exist go through the
            // update methods instead.
            return await db.InsertAsync(item);
        }

        public static async Task<int> UpdateTeamListToDbNoAsync_m(TeamList item, Context ctx)
        {
            var db = await GetConnection(ctx);
            Android.Util.Log.Debug("MonoQuavaVan", "DbUtils::UpdateTeamListToDbNoAsync_m " + item.UserEmailPlusTeamId);
            // Inserts the row when its key is new and replaces the stored row when that key
            // exists.
            return await db.InsertOrReplaceAsync(item);
        }

        /// <summary>
        /// Deletes one member's row of one team.
        /// </summary>
        public static async Task<int> DeleteTeamList_m(string userEmailPlusTeamId, Context ctx)
        {
            var db = await GetConnection(ctx);
            Android.Util.Log.Debug("MonoQuavaVan", "DbUtils::DeleteTeamList_m " + userEmailPlusTeamId);
            return await db.ExecuteAsync("DELETE FROM TeamList WHERE UserEmailPlusTeamId = ?", userEmailPlusTeamId);
        }

        public static async Task<List<JobList>> GetAllJobList_m(Context ctx)
        {
            var db = await GetConnection(ctx);
            return await db.Table<JobList>().ToListAsync();
        }

        public static async Task<int> InsertJobListToDbAsync_m(JobList item, Context ctx)
        {
            var db = await GetConnection(ctx);
            Android.Util.Log.Debug("MonoQuavaVan", "DbUtils::InsertJobListToDbAsync_m " + item.JobID);
            return await db.InsertAsync(item);
        }

        public static async Task<int> UpdateJobListToDbNoAsync_m(JobList item, Context ctx)
        {
            var db = await GetConnection(ctx);
            Android.Util.Log.Debug("MonoQuavaVan", "DbUtils::UpdateJobListToDbNoAsync_m " + item.JobID);
            // Finds the stored row by JobID, the primary key; a JobID that isn't stored changes
            // nothing and returns 0.
            return await db.UpdateAsync(item);
        }

        public static async Task<int> DeleteJobList_m(string jobId, Context ctx)
        {
            var db = await GetConnection(ctx);
            Android.Util.Log.Debug("MonoQuavaVan", "DbUtils::DeleteJobList_m " + jobId);
            return await db.ExecuteAsync("DELETE FROM JobList WHERE JobID = ?", jobId);
        }

        /// <summary>
        /// The newest stored fix, or an empty one (Lat and Lon 0) when none is stored; never null.
        /// </summary>
        public static async Task<GeoTrackTable> SelectLatestGeoTrackData(Context ctx)
        {
            var db = await GetConnection(ctx);
            // Sorting by TS in descending order puts the newest fix first.
            var latest = await db.Table<GeoTrackTable>().OrderByDescending(g => g.TS).FirstOrDefaultAsync();
            return latest ?? new GeoTrackTable();
        }
    }
}
