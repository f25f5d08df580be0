/*
 * Manages point-of-sale screen profiles by running stored procedures through the inherited
 * _dBContext. It lists and counts profiles, reads a profile's menu items and images, saves a
 * profile together with its items and images, deletes a profile or marks it default, and looks up
 * item images and descriptions by part number. Every procedure call follows one order on the
 * shared context: set ProcedureName, call CreateParameters, add named parameters, then execute
 * with GetExecuteSqlCommand and the Parameters array. Multi-step and write operations run inside a
 * TransactionScope so their steps commit together, and the delete and default-setting calls report
 * SQL error 547 as a returned string instead of an exception.
 */
#region
using Palladium.Entities.PointOfSale;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Entity = Palladium.Entities.PointOfSale;
using System.Data.SqlTypes;

using Microsoft.SqlServer.Server;

#endregion

namespace Palladium.BusinessService.PointOfSale
{
    public class ProfileService : BaseService
    {
        public ProfileService() : base(false)
        {
        }

        /// <summary>
        /// Returns one page of profiles; paging and the search filter are applied inside
        /// GetProfilesData, and GetProfileDataCount takes the same Search value.
        /// </summary>
        public IEnumerable<Entity.ProfileEntity> GetProfiles(int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetProfilesData";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    // A null searchText is sent as DBNull, so the procedure sees SQL NULL rather
                    // than an empty string.
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);

                    // ToList reads every row while the scope is still open, so the results are
                    // fully read before Complete and disposal.
                    IEnumerable<Entity.ProfileEntity> result = _dBContext.ExecWithStoreProcedure<Entity.ProfileEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    _dBContext.Save();
                    // Complete only marks the scope to commit; if an exception skips this line,
                    // disposing the scope rolls the ambient transaction back.
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetProfileDataCount(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetProfileDataCount";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);

                // FirstOrDefault yields 0 when the procedure returns no row.
                int result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public IEnumerable<Entity.ProfileItemEntity> GetProfileItems(int profileId)
        {
           _dBContext.ProcedureName = "GetProfileMenuItems";
            _dBContext.CreateParameters();

            _dBContext.AddParameters("profileId", profileId);

            // Returns the ExecWithStoreProcedure result as is; unlike GetProfiles there is no
            // ToList and no transaction scope here.
            return _dBContext.ExecWithStoreProcedure<Entity.ProfileItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        public IEnumerable<Entity.ProfileImgEntity> GetProfileMenuImgs(int profileId)
        {
            _dBContext.ProcedureName = "GetProfileMenuImgs";
            _dBContext.CreateParameters();

            _dBContext.AddParameters("ProfileID", profileId);

            return _dBContext.ExecWithStoreProcedure<Entity.ProfileImgEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        public bool IsPOSProfileUseInDrawer(int profileId)
        {
            _dBContext.ProcedureName = "IsPOSProfileUseInDrawer";
            _dBContext.CreateParameters();

            _dBContext.AddParameters("profileId", profileId);

            // FirstOrDefault turns an empty result into false, so a procedure that returns no row
            // reads as "not used".
            return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Saves a profile and replaces its items and images in one transaction. The steps run in
        /// order: the upsert returns the profile id, that id's items and images are deleted, the
        /// images are re-inserted (SQL Server only), and then each item is inserted. Any failure
        /// skips scope.Complete, so none of the steps commit. On success the method returns the
        /// string "Done".
        /// </summary>
        public string AddProfile(Entity.ProfileEntity profileEntity, List<Entity.ProfileItemEntity> profileItemEntities)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdatetblProfile";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("ProfileId", (object)profileEntity.ProfileId ?? DBNull.Value);
                    _dBContext.AddParameters("ScreenName", profileEntity.ScreenName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("ScreenDescription", profileEntity.ScreenDescription ?? (object)DBNull.Value);
                    _dBContext.AddParameters("ScreenGridRow", (object)profileEntity.ScreenGridRow ?? DBNull.Value);
                    _dBContext.AddParameters("ScreenGridCol", (object)profileEntity.ScreenGridCol ?? DBNull.Value);
                    _dBContext.AddParameters("FontSize", profileEntity.FontSize ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsShortcutsbar", profileEntity.IsShortcutsbar ?? (object)DBNull.Value);
                    _dBContext.AddParameters("FontColor", profileEntity.FontColor ?? (object)DBNull.Value);
                    _dBContext.AddParameters("FontFamily", profileEntity.FontFamily ?? (object)DBNull.Value);

                    // The id the procedure returns drives every later step; if no row comes back,
                    // FirstOrDefault gives 0 and the deletes and inserts below use 0.
                    int profileId = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                    _dBContext.Save();
                    // After adding profile, delete all profile items for specific profile
                    _dBContext.ProcedureName = "DeleteProfileItemByProfileId";
                    _dBContext.CreateParameters();
                    // Deleting by this id and inserting again below makes the save a full
                    // replacement, so callers must pass the profile's complete item list and image
                    // collection, not only the changes.
                    _dBContext.AddParameters("ProfileId", profileId);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // After adding profile, delete all profile images for specific profile
                    _dBContext.ProcedureName = "DeleteProfileImgByProfileId";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ProfileId", profileId);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // Images are written only on SQL Server and only when the collection holds at
                    // least one entry; with a null or empty collection the profile ends up with no
                    // images after the delete above.
                    if (_dBContext.ProviderType == DataProvider.SqlServer && profileEntity.ProfileImgEntities != null && profileEntity.ProfileImgEntities.Count > 0)
                    {
                        // The image rows go in as one table-valued parameter in a single call
                        // instead of one call per image.
                        var pList = new SqlParameter("@tblData", SqlDbType.Structured);
                        pList.Value = CreateSqlDataRecordsForProfileMenuImgs(profileEntity.ProfileImgEntities, profileId);

                        // TypeName must match the user-defined table type on the server, and its
                        // columns must match the SqlMetaData order built in
                        // CreateSqlDataRecordsForProfileMenuImgs.
                        pList.TypeName = "ProfileMenuImgsTableType";

                        // The command text names @tblData itself, so this call uses raw SQL text
                        // rather than ProcedureName.
                        _dBContext.ExecuteWithStoreProcedure("InsertProfileMenuImgs @tblData", new object[] { pList });
                        _dBContext.Save();
                    }

                    // Add all profile items during profile add/edit
                    foreach (Entity.ProfileItemEntity profileItemEntity in profileItemEntities)
                    {
                        // One procedure call per item. An empty list leaves the profile with no
                        // items, and a null list throws at the foreach, which rolls back the whole
                        // save.
                        _dBContext.ProcedureName = "AddUpdatetblProfileMenuItem";
                        _dBContext.CreateParameters();

                        _dBContext.AddParameters("ProfileId", profileId);
                        _dBContext.AddParameters("ButtonType", profileItemEntity.IsButtonType);
                        _dBContext.AddParameters("ItemID", profileItemEntity.ItemID ?? (object)DBNull.Value);
                        _dBContext.AddParameters("ItemShape", profileItemEntity.ItemShape ?? (object)DBNull.Value);
                        _dBContext.AddParameters("ItemBackground", profileItemEntity.ItemBackground ?? (object)DBNull.Value);
                        _dBContext.AddParameters("ItemRow", (object)profileItemEntity.ItemRow ?? DBNull.Value);
                        _dBContext.AddParameters("ItemCol", (object)profileItemEntity.ItemCol ?? DBNull.Value);
                        _dBContext.AddParameters("ItemRowSpan", (object)profileItemEntity.ItemRowSpan ?? DBNull.Value);
                        _dBContext.AddParameters("ItemColSpan", (object)profileItemEntity.ItemColSpan ?? DBNull.Value);
                        _dBContext.AddParameters("IsImageVisible", (object)profileItemEntity.IsImageVisible ?? DBNull.Value);
                        _dBContext.AddParameters("LinkProfileID", (object)profileItemEntity.LinkProfileID ?? DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // Reached only after the upsert, both deletes, the image insert and every item
                    // insert have succeeded.
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Streams one row per image for the table-valued parameter. The same SqlDataRecord object
        /// is overwritten and yielded on each pass, so each row must be consumed before the next is
        /// produced; buffering the sequence with ToList would leave every entry holding the last
        /// image's values.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForProfileMenuImgs(ObservableCollection<Entity.ProfileImgEntity> profileItemImgs, int profileId)
        {
            var sqlMetaData = new[] {
                    new SqlMetaData("Image_ID", SqlDbType.Int),
                    new SqlMetaData("ProfileItemID", SqlDbType.Int),
                    new SqlMetaData("imgData", SqlDbType.Image),
                    new SqlMetaData("DefaultImage", SqlDbType.Bit)
                };
            SqlDataRecord record = new SqlDataRecord(sqlMetaData);
            foreach (Entity.ProfileImgEntity profileItemImg in profileItemImgs)
            {
                // Image_ID is 0 on every row, and the ProfileItemID column carries the profile id
                // passed in. Example: two images for profile 7 give rows (0, 7, data1, flag1) and
                // (0, 7, data2, flag2).
                record.SetInt32(0, 0);
                record.SetInt32(1, profileId);
                record.SetSqlBinary(2, profileItemImg.imgData);
                record.SetSqlBoolean(3, profileItemImg.DefaultImage);
                yield return record;
            }
        }

        /// <summary>
        /// Deletes a profile in a transaction and returns "Done", or "547" when SQL Server rejects
        /// the delete with that error number; every other error is rethrown.
        /// </summary>
        public string DeleteProfiles(int profileId)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteProfile";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("profileId", profileId);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (SqlException e)
            {
                if (e.Number == 547)  // foreign key contraint violation error code
                {
                    // Returning here leaves the scope uncompleted, so the transaction is rolled
                    // back on disposal, and callers must compare the result with "547" instead of
                    // catching an exception.
                    return "547";
                }
                else
                {
                    throw e;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Executes update query to set the selected profile as the default profile.
        /// </summary>
        /// <param name="profileId"></param>
        /// <returns></returns>
        public string DefaultProfileSet(int profileId)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SetDefaultProfile";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("profileId", profileId);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (SqlException e)
            {
                // Same handling as DeleteProfiles: error 547 becomes the returned string "547"
                // with the transaction rolled back, and other SQL errors propagate.
                if (e.Number == 547)  // foreign key contraint violation error code
                {
                    return "547";
                }
                else
                {
                    throw e;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets item image byte array.
        /// </summary>
        /// <param name="partName">Item PartNumber</param>
        /// <returns>Byte array of image data</returns>
        public byte[] GetItemImageByPartName(string partName)
        {
            try
            {
                // Queries the tblInvImg table directly rather than through a procedure, keeping
                // only the image flagged as default (bitDefaultImage == 1) for the part;
                // FirstOrDefault returns null when no such image exists.
                return _dBContext.Repository<tblInvImg>().Table().Where(invImg => invImg.strPartNumber == partName && invImg.bitDefaultImage == 1).Select(invImg => invImg.imgData).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Get item image by profile id
        /// </summary>
        /// <param name="profileId"></param>
        public byte[] GetProfileImageByProfileId(int profileId)
        {
            try
            {
                _dBContext.ProcedureName = "GetProfileImageByProfileId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProfileId", profileId);
                // Returns null when the procedure yields no row.
                return _dBContext.ExecWithStoreProcedure<Byte[]>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets Item description by PartName.
        /// </summary>
        /// <param name="partName">Item PartNumber</param>
        /// <returns>Item description</returns>
        public string GetItemDescriptionByPartName(string partName)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemDescriptionByPartName";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("PartNumber", partName);

                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                // Any failure is swallowed and turned into an empty string. A missing row instead
                // gives null from FirstOrDefault, so callers can get either value when no
                // description is found.
                return "";
            }
        }
    }
}
