/*
 * Provides static helpers for enum-backed tables, upload and thumbnail file handling, location
 * lookups, usage checks, drop-down filling and per-client permissions. Uploaded files are stored
 * under ~/Upload/<Folder>/Original as <Folder>_<Id><ext>, resized copies are written to sibling
 * size folders, and every file written or removed under UploadFilePath is mirrored to or dropped
 * from the matching UploadStaticFilePath location. UploadFile and GetFilePath call
 * CreateThumbnailImage, which reads sizes from GetelstPhotoSize. Replaced originals are moved to a
 * Deleted folder by MoveDeletedFile rather than overwritten. Most helpers depend on
 * HttpContext.Current, so they must run inside a web request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Net.Mail;
using Utility;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Drawing.Imaging;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;
using System.Linq.Expressions;

namespace BOL
{
    public partial class BU
    {
        #region Helper Method

        /// <summary>
        /// Builds a lookup table with one row per member of T: Id is the numeric value, Value the
        /// member name, Name and Desc both the description, and Desc1-Desc3 the extra description
        /// values. A non-empty Caption adds a row with Id 0 first. If T is not an enum, only that
        /// optional caption row is returned.
        /// </summary>
        public static DataTable GetEnumDt<T>(string Caption) where T : struct
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Value");
            dt.Columns.Add("Name");
            dt.Columns.Add("Desc");
            dt.Columns.Add("Desc1");
            dt.Columns.Add("Desc2");
            dt.Columns.Add("Desc3");
            // Only Id and Value are filled on the caption row; the description columns stay null.
            if (!Caption.zIsNullOrEmpty())
            {
                dt.Rows.Add(0, Caption);
            }
            Type tEnumType = typeof(T);
            if (tEnumType.BaseType.Equals(typeof(System.Enum)) == false)
                return dt;
            foreach (var tEnum in Enum.GetValues(tEnumType))
            {
                string Desc = GetDescription((Enum)tEnum);
                string Desc1 = GetEnumDescriptionValue((Enum)tEnum, 1);
                string Desc2 = GetEnumDescriptionValue((Enum)tEnum, 2);
                string Desc3 = GetEnumDescriptionValue((Enum)tEnum, 3);
                dt.Rows.Add(Convert.ToInt32(tEnum), tEnum.ToString(), Desc, Desc, Desc1, Desc2, Desc3);
            }
            // The Rows.Count guard is needed because CopyToDataTable throws on an empty selection.
            // Sorting by Id puts the caption row (Id 0) ahead of any positive member values.
            if (dt.Rows.Count > 0)
                dt = dt.Select("", "Id").CopyToDataTable();
            return dt;
        }

        /// <summary>
        /// Returns every member of T boxed as Enum, in the order Enum.GetValues gives, or an empty
        /// list when T is not an enum.
        /// </summary>
        public static List<Enum> GetEnumList<T>() where T : struct
        {
            List<Enum> list = new List<Enum>();
            Type tEnumType = typeof(T);
            if (tEnumType.BaseType.Equals(typeof(System.Enum)) == false)
                return list;
            foreach (var tEnum in Enum.GetValues(tEnumType))
            {
                list.Add((Enum)tEnum);
            }
            return list;
        }

        /// <summary>
        /// Compares the lists as sets of values with equal counts: order is ignored and duplicates
        /// are not matched one to one, so [1,1,2] against [1,2,2] returns true.
        /// </summary>
        public static bool IsSameAs(List<int> lstSource, List<int> lstDestination)
        {
            if (lstSource.Count != lstDestination.Count)
                return false;
            foreach (int id in lstSource)
                if (!lstDestination.Contains(id))
                    return false;
            return true;
        }

        /// <summary>
        /// Parses the value's text as a TimeSpan, adds it to today's date and formats the result,
        /// so "14:30" with "hh:mm tt" gives "02:30 PM". Text that is not a valid TimeSpan throws.
        /// </summary>
        public static string zToTimeSpan(object strTimeSpan, string TimeFormate)
        {
            DateTime time = IndianDateTime.Today;
            time = time.Add(TimeSpan.Parse(strTimeSpan.ToString()));
            return time.ToString(TimeFormate);
        }

        /// <summary>
        /// Module list with CallingApps removed, sorted by Id. CopyToDataTable throws if the filter
        /// leaves no rows.
        /// </summary>
        public static DataTable GetModuledt(eUsePurpuse UsePurpuse)
        {
            DataTable dtModule = GetEnumDt<eModule>(UsePurpuse);
            return dtModule.Select(CS.Id + " <> " + ((int)eModule.CallingApps).ToString(), CS.Id).CopyToDataTable();
        }

        /// <summary>
        /// Module list for WhatsApp screens, with the seven named modules excluded by a single AND
        /// filter expression, sorted by Id.
        /// </summary>
        public static DataTable GetModuledtForWhatsApp(eUsePurpuse UsePurpuse)
        {
            DataTable dtModule = GetEnumDt<eModule>(UsePurpuse);
            dtModule = dtModule.Select(CS.Id + " <> " + ((int)eModule.Ads_Reminder).ToString() + " AND " + CS.Id + " <> " + ((int)eModule.Table_Reservation).ToString() + " AND " + CS.Id + " <> " + ((int)eModule.WhatsApp).ToString() + " AND " + CS.Id + " <> " + ((int)eModule.WhatsAppWeb).ToString() + " AND " + CS.Id + " <> " + ((int)eModule.SMS).ToString() + " AND " + CS.Id + " <> " + ((int)eModule.Quick_Jaankari).ToString() + " AND " + CS.Id + " <> " + ((int)eModule.CallingApps).ToString(), CS.Id).CopyToDataTable();
            return dtModule;
        }
        /// <summary>
        /// Extension checks use a case-insensitive suffix match on the name, so "PHOTO.JPG" counts
        /// as an image but "photo.jpg.txt" does not.
        /// </summary>
        public static bool IsImage(string FileName)
        {
            if (FileName.EndsWith(".jpg", StringComparison.CurrentCultureIgnoreCase) || FileName.EndsWith(".jpeg", StringComparison.CurrentCultureIgnoreCase) || FileName.EndsWith(".png", StringComparison.CurrentCultureIgnoreCase))
                return true;
            else
                return false;
        }

        public static bool IsVideo(string FileName)
        {
            if (FileName.EndsWith(".mp4", StringComparison.CurrentCultureIgnoreCase) || FileName.EndsWith(".avi", StringComparison.CurrentCultureIgnoreCase) || FileName.EndsWith(".mov", StringComparison.CurrentCultureIgnoreCase) || FileName.EndsWith(".3gp", StringComparison.CurrentCultureIgnoreCase) || FileName.EndsWith(".wmv", StringComparison.CurrentCultureIgnoreCase))
                return true;
            else
                return false;
        }

        public static bool IsGIFImage(string FileName)
        {
            // Both .gif and .gifv count; callers use this to skip resizing and to serve GIFs from
            // the Original folder.
            if (FileName.ToLower().EndsWith(".gif", StringComparison.CurrentCultureIgnoreCase) || FileName.ToLower().EndsWith(".gifv", StringComparison.CurrentCultureIgnoreCase))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Each of these path helpers returns an app-relative virtual path and creates the mapped
        /// physical directory first when it is missing.
        /// </summary>
        public static string GettempDownloadPath()
        {
            string ExJaankari_Upload = "~/tempDownload";
            if (!Directory.Exists(HttpContext.Current.Server.MapPath(ExJaankari_Upload)))
                Directory.CreateDirectory(HttpContext.Current.Server.MapPath(ExJaankari_Upload));
            return ExJaankari_Upload;
        }

        public static string GetLogFilesPath()
        {
            string ExJaankari_Upload = "~/LogFiles";
            if (!Directory.Exists(HttpContext.Current.Server.MapPath(ExJaankari_Upload)))
                Directory.CreateDirectory(HttpContext.Current.Server.MapPath(ExJaankari_Upload));
            return ExJaankari_Upload;
        }

        public static string GetSMSExcelPath()
        {
            // The folder is scoped per client, using the id from GetClientId.
            string ExJaankari_Upload = "~/Upload/SMSExcel/" + BU.GetClientId().ToString(); ;
            if (!Directory.Exists(HttpContext.Current.Server.MapPath(ExJaankari_Upload)))
                Directory.CreateDirectory(HttpContext.Current.Server.MapPath(ExJaankari_Upload));
            return ExJaankari_Upload;
        }

        public static string GetExcelTemplatePath(string OrgId)
        {
            // An empty OrgId returns "" without touching the disk, so callers must check for it
            // before building file names.
            if (OrgId.zIsNullOrEmpty())
                return "";
            string ExcelTemplate_Upload = "~/Upload/ExcelTemplate/" + OrgId; ;
            if (!Directory.Exists(HttpContext.Current.Server.MapPath(ExcelTemplate_Upload)))
                Directory.CreateDirectory(HttpContext.Current.Server.MapPath(ExcelTemplate_Upload));
            return ExcelTemplate_Upload;
        }

        public static string GetSystemImage(eSystemImage SystemImage)
        {
            return StaticFilePath + "SystemImages/" + SystemImage.ToString() + ".jpg";
        }

        public static string GetSystemImagePath()
        {
            return StaticFilePath + "SystemImages/";
        }

        /// <summary>
        /// Request.Url.Authority holds only host and port, so the HTTP prefix is normally added.
        /// The application path is then appended, e.g. "/" at the site root.
        /// </summary>
        public static string GetRootURI()
        {
            string appurl = HttpContext.Current.Request.Url.Authority;
            if (!appurl.ToLower().StartsWith("http") && !appurl.ToLower().StartsWith("https"))
                appurl = HTTP + appurl;
            string appurl1 = appurl + HttpContext.Current.Request.ApplicationPath;
            return appurl1;
        }

        public static string GetFileURI(string ImagePath)
        {
            string path = GetRootURI();
            // "//" is first swapped for "##" so that existing double slashes survive. "..", "~"
            // and any double slash their removal creates are then stripped, e.g. "a/../b" becomes
            // "a//b" and then "a/b", before the "##" marks are restored.
            return path + ImagePath.Replace("//", "##").Replace("..", "").Replace("~", "").Replace("//", "/").Replace("##", "//");
        }

        public static string GetFileURI(bool FullPath, ePhotoSize PhotoSize, eFolder Folder, string Id, string Extention)
        {
            return GetFileURI(GetFilePath(false, PhotoSize, Folder, Id, Extention, false));
        }

        /// <summary>
        /// FullPath picks a "~/" root, which MapPath resolves from the application root. Otherwise
        /// it picks "../", which is resolved relative to the current page's folder.
        /// </summary>
        public static string GetFolderPath(bool FullPath, ePhotoSize PhotoSize, eFolder Folder)
        {
            string FolderPath = string.Empty;
            if (FullPath)
                FolderPath = "~/Upload/" + Folder.ToString() + "/" + PhotoSize.ToString();
            else
                FolderPath = "../Upload/" + Folder.ToString() + "/" + PhotoSize.ToString();
            return FolderPath;
        }
        public static string GetFilePath(bool FullPath, ePhotoSize PhotoSize, eFolder Folder, string Id, string Extention)
        {

            return GetFilePath(FullPath, PhotoSize, Folder, Id, Extention, false);
        }

        public static string GetFilePath(bool FullPath, ePhotoSize PhotoSize, eFolder Folder, string Id, bool IsGetDefaultPhoto)
        {
            return GetFilePath(FullPath, PhotoSize, Folder, Id, ".jpg", IsGetDefaultPhoto);
        }

        /// <summary>
        /// Resolves an uploaded file's path or URL and brings the file up to date on the way. A
        /// missing resized copy is generated from the original, a file missing from the static
        /// mirror is copied there, and with IsGetDefaultPhoto the folder's system image is used
        /// when the file still does not exist.
        /// </summary>
        public static string GetFilePath(bool FullPath, ePhotoSize PhotoSize, eFolder Folder, string Id, string Extention, bool IsGetDefaultPhoto)
        {
            bool IsGIFImage = BU.IsGIFImage(Extention);
            // GIFs are never resized, so they are always served from the Original folder whatever
            // size was asked for.
            if (IsGIFImage)
                PhotoSize = ePhotoSize.Original;
            string FileName = Folder.ToString() + "_" + Id + Extention;

            string FilePath = GetFolderPath(FullPath, PhotoSize, Folder) + "/" + FileName;
            // "../" is turned into "~" because MapPath needs an app-rooted path here, whatever
            // FullPath selected.
            string UploadfilePath = HttpContext.Current.Server.MapPath(FilePath.Replace("..", "~"));
            // Thumbnails are created only when the requested size is missing. If the original is
            // also missing, CreateThumbnailImage returns false and nothing changes.
            if (!IsGIFImage && !(File.Exists(UploadfilePath)))
                CreateThumbnailImage(Folder, Id, Extention);

            // Mirroring applies only to files under UploadFilePath; the static copy's path is the
            // same path with that prefix swapped.
            if (UploadfilePath.Contains(UploadFilePath))
            {
                string StaticFilePath = UploadfilePath.Replace(UploadFilePath, UploadStaticFilePath);
                if (File.Exists(UploadfilePath) && !(File.Exists(StaticFilePath)))
                    UploadFileStatic(UploadfilePath);
            }
            if (FullPath)
                FilePath = GetFileURI(FilePath).Replace(ImageReplacePath, UploadStaticFilePath);

            // This check runs after thumbnail creation, so a thumbnail generated above is used
            // instead of the default image.
            if (IsGetDefaultPhoto && !(File.Exists(UploadfilePath)))
                FilePath = BU.StaticFilePath + "SystemImages/" + Folder.ToString() + ".jpg";

            if (FullPath)
                return (FilePath.ToLower().StartsWith("http") || FilePath.ToLower().StartsWith("https")) ? FilePath : HTTP + FilePath;
            else
                return FilePath;
        }

        public static bool CheckFileExist(bool FullPath, ePhotoSize PhotoSize, eFolder Folder, string Id)
        {
            return CheckFileExist(FullPath, PhotoSize, Folder, Id, ".jpg");
        }

        public static bool CheckFileExist(bool FullPath, ePhotoSize PhotoSize, eFolder Folder, string Id, string Extention)
        {
            // Checks only the exact size folder asked for; no thumbnail is created and no default
            // is considered.
            string UploadfilePath = HttpContext.Current.Server.MapPath(GetFolderPath(FullPath, PhotoSize, Folder) + "/" + Folder.ToString() + "_" + Id + Extention);
            return File.Exists(UploadfilePath);
        }

        public static String UploadFile(FileUpload FileUpload, List<UploadPhoto> lstUploadPhoto, eFolder Folder, string FolderPkId, bool IsSetExtention)
        {
            return UploadFile(FileUpload, lstUploadPhoto, Folder, FolderPkId, IsSetExtention, true);
        }

        /// <summary>
        /// Saves either the posted file or each listed staged photo into the Original folder,
        /// mirrors it, and builds thumbnails for non-GIF images. For a posted file it returns the
        /// extension used; otherwise it returns "". An existing file with the same name is first
        /// archived by MoveDeletedFile.
        /// </summary>
        public static String UploadFile(FileUpload FileUpload, List<UploadPhoto> lstUploadPhoto, eFolder Folder, string FolderPkId, bool IsSetExtention, bool SetAutoName)
        {
            string OriginalDir = HttpContext.Current.Server.MapPath(GetFolderPath(true, ePhotoSize.Original, Folder));
            if (!Directory.Exists(OriginalDir))
                Directory.CreateDirectory(OriginalDir);

            if (FileUpload != null && FileUpload.HasFile)
            {
                // Without IsSetExtention the file is stored as .jpg whatever its real type, and
                // thumbnails are then built as for a JPEG.
                string extention = IsSetExtention ? System.IO.Path.GetExtension(FileUpload.FileName) : ".jpg";
                // With SetAutoName false the Folder prefix is dropped, so GetFilePath and
                // DeleteImage, which always add the prefix, will not find that file.
                string Filename = (SetAutoName ? Folder.ToString() + "_" : string.Empty) + FolderPkId + extention;
                string destDirectory = OriginalDir + "\\" + Filename;
                if (File.Exists(destDirectory))
                    MoveDeletedFile(destDirectory, Folder);
                FileUpload.SaveAs(OriginalDir + "/" + Filename);
                UploadFileStatic(OriginalDir + "/" + Filename);
                if (!IsGIFImage(extention) && GeteFileType(extention) == (int)eFileType.Image)
                    CreateThumbnailImage(Folder, FolderPkId, extention);
                return extention;
            }
            else
            {
                // This branch reads lstUploadPhoto.Count, so the list must not be null when no
                // file is posted.
                if (lstUploadPhoto.Count > 0)
                {
                    foreach (UploadPhoto dr in lstUploadPhoto)
                    {
                        if (dr.Entention.zIsNullOrEmpty())
                            dr.Entention = ".jpg";
                        string Filename = Folder.ToString() + "_" + dr.ControlId + dr.Entention;
                        string destDirectory = OriginalDir + "\\" + Filename;
                        if (File.Exists(destDirectory))
                            MoveDeletedFile(destDirectory, Folder);
                        string srcDirectory = HttpContext.Current.Server.MapPath(dr.ImagePath);
                        // IsRemoveOrignalFile moves the staged file, removing it from its source;
                        // otherwise a copy is left behind. File.Copy throws if the destination
                        // exists, which the archive step above prevents.
                        if (dr.IsRemoveOrignalFile != null && dr.IsRemoveOrignalFile.Value)
                            File.Move(srcDirectory, OriginalDir + "/" + Filename);
                        else
                            File.Copy(srcDirectory, OriginalDir + "/" + Filename);
                        UploadFileStatic(OriginalDir + "/" + Filename);
                        if (!IsGIFImage(dr.Entention) && GeteFileType(dr.Entention) == (int)eFileType.Image)
                            CreateThumbnailImage(Folder, dr.ControlId, dr.Entention);
                    }
                }
                return string.Empty;
            }
        }

        public static bool CreateThumbnailImage(eFolder Folder, string FolderPkId)
        {
            return CreateThumbnailImage(Folder, FolderPkId, ".jpg");
        }

        /// <summary>
        /// Regenerates every configured size from the original image and mirrors each one. It
        /// returns false when the original is missing or cannot be loaded, and also when any single
        /// size fails to save; the remaining sizes are still attempted.
        /// </summary>
        public static bool CreateThumbnailImage(eFolder Folder, string FolderPkId, string Extention)
        {
            string OriginalDir = HttpContext.Current.Server.MapPath(GetFolderPath(true, ePhotoSize.Original, Folder));
            string Filename = Folder.ToString() + "_" + FolderPkId + Extention;
            string destDirectory = OriginalDir + "\\" + Filename;

            if (!File.Exists(destDirectory))
                return false;

            System.Drawing.Image original = null;
            bool AllSaved = true;
            try
            {
                original = System.Drawing.Image.FromFile(destDirectory);            //Read the Orignal Image from Upload/Original folder
                if (original != null)
                {
                    var List = GetelstPhotoSize();
                    foreach (PhotoSize ePhotoSize in List)
                    {
                        string DestFolder = HttpContext.Current.Server.MapPath(GetFolderPath(true, ePhotoSize.ePhotoSize, Folder));           //Get Thumbnail Folder Path
                        if (!Directory.Exists(DestFolder))
                            Directory.CreateDirectory(DestFolder);
                        string DestDirectory = DestFolder + "\\" + Filename;                                      //Get Thumbnail Image Destination Path

                        int Height = 0;
                        int Weight = 0;

                        // Fixed sizes win over percentages. With a percentage of 50, an 800x600
                        // original gives 400x300, truncated to whole pixels.
                        if (ePhotoSize.Weight > 0 && ePhotoSize.Height > 0)        //eg. W150H150
                        {
                            Height = (int)ePhotoSize.Height;
                            Weight = (int)ePhotoSize.Weight;
                        }
                        else if (ePhotoSize.Percentage > 0)   //eg. P50 (50% of Orignal Height And Weidth)
                        {
                            Height = (int)((original.Height * ePhotoSize.Percentage) / 100);
                            Weight = (int)((original.Width * ePhotoSize.Percentage) / 100);
                        }
                        System.Drawing.Image resizeImg = resizeImage(original, Weight, Height);  //Create The Thumbnail Image
                        
                        try
                        {
                            // An existing thumbnail is deleted first so that Save writes a fresh
                            // file. Each thumbnail is saved as JPEG regardless of the extension in
                            // its name.
                            if (File.Exists(DestDirectory))
                                File.Delete(DestDirectory);
                            resizeImg.Save(DestDirectory, System.Drawing.Imaging.ImageFormat.Jpeg);       //Save The Thumbnail Image in Thumbnail Folder with Same name as orignal image
                            UploadFileStatic(DestDirectory);
                        }
                        catch
                        {
                            AllSaved = false;
                }
                        finally
                        {
                            // Disposing in finally releases each bitmap's GDI handle even when
                            // saving fails.
                            resizeImg.Dispose();
                }
            }
                }
            }
            catch
            {
                return false;
            }

            finally
            {
                // The original is loaded by Image.FromFile, which keeps the file open until
                // Dispose. Disposing here frees it for later moves or deletes.
                if (original != null)
                {
                    original.Dispose();
                }
            }

            return AllSaved;
        }

        /// <summary>
        /// Returns a new bitmap of exactly Width x Height, with the source stretched to fill it, so
        /// the aspect ratio is not kept. The caller owns the bitmap and must dispose it.
        /// </summary>
        private static System.Drawing.Image resizeImage(System.Drawing.Image imgToResize, int Width, int Height)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)Width / (float)sourceWidth);
            nPercentH = ((float)Height / (float)sourceHeight);
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)Width;
            int destHeight = (int)Height;

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = System.Drawing.Graphics.FromImage((System.Drawing.Image)b);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            return (System.Drawing.Image)b;
        }
        /// <summary>
        /// Turns each ePhotoSize member into its dimensions. Members whose name yields no width,
        /// height or percentage, such as Original, are left out, so only resized variants are
        /// produced.
        /// </summary>
        public static List<PhotoSize> GetelstPhotoSize()
        {
            List<PhotoSize> lstPhotoSize = new List<PhotoSize>();
            var eList = Enum.GetValues(typeof(ePhotoSize));
            foreach (var dr in eList)
            {
                float Height = 0;
                float Weight = 0;
                float Percentage = 0;

                GetDimention((ePhotoSize)dr, ref Weight, ref Height, ref Percentage);

                if (Height != 0 || Weight != 0 || Percentage != 0)
                {
                    PhotoSize objPhotoSize = new PhotoSize() { ePhotoSize = (ePhotoSize)dr, Height = Height, Weight = Weight, Percentage = Percentage };
                    lstPhotoSize.Add(objPhotoSize);
                }
            }
            return lstPhotoSize;
        }

        private static void GetDimention_Old(string PhotoSize, ref float Weight, ref float Height)
        {
            Weight = 0;
            Height = 0;
            try
            {
                PhotoSize = PhotoSize.Replace("W", "").Replace("H", "");
                string[] Height_Weight = PhotoSize.Split('x');
                Weight = float.Parse(Height_Weight[0]);
                Height = float.Parse(Height_Weight[1]);
            }
            catch { }
        }

        /// <summary>
        /// Derives dimensions from the member's name after stripping the letters W, H and P. For
        /// members valued 100 or below, a name such as W150xH150 becomes "150x150" and gives width
        /// 150 and height 150. Members above 100 treat the rest as a percentage, so a name such as
        /// P50 gives 50. Parse failures are swallowed and leave zeros. Percentage is not reset
        /// here, so callers pass it in as 0.
        /// </summary>
        private static void GetDimention(ePhotoSize PSize, ref float Weight, ref float Height, ref float Percentage)
        {
            Weight = 0;
            Height = 0;
            try
            {
                string PhotoSize = PSize.ToString().Replace("W", "").Replace("H", "").Replace("P", "");
                if (((int)PSize) <= 100)
                {
                    string[] Height_Weight = PhotoSize.Split('x');
                    Weight = float.Parse(Height_Weight[0]);
                    Height = float.Parse(Height_Weight[1]);
                }
                else if (((int)PSize) > 100)
                    Percentage = float.Parse(PhotoSize);

            }
            catch { }
        }

        /// <summary>
        /// Archives a file into Original/Deleted with a timestamp suffix and a lower-cased
        /// extension, e.g. X_5.JPG becomes X_5_&lt;GetDateTimeName()&gt;.jpg, then removes its
        /// static mirror copy. FilePath must contain a backslash before the file name, as the
        /// callers' paths built with "\\" do.
        /// </summary>
        private static void MoveDeletedFile(string FilePath, eFolder Folder)
        {
            string MoveTo = HttpContext.Current.Server.MapPath(GetFolderPath(true, ePhotoSize.Original, Folder)) + "\\" + "Deleted";
            if (!Directory.Exists(MoveTo))
                Directory.CreateDirectory(MoveTo);
            string fileName = FilePath;
            int position = fileName.LastIndexOf(".");
            string Extention = position >= 0 ? fileName.Substring(position).ToLower() : string.Empty;

            if (position >= 0)
                fileName = fileName.Substring(0, position);
            string Filename = fileName.Substring(fileName.LastIndexOf("\\")).Replace("\\", "").ToString() + "_" + GetDateTimeName() + Extention;
            File.Move(FilePath, MoveTo + "\\" + Filename);
            DeletedFileStatic(FilePath);
        }

        public static void DeleteImage(eFolder Folder, string FolderPkId)
        {
            DeleteImage(Folder, FolderPkId, ".jpg");
        }

        /// <summary>
        /// Walks every ePhotoSize folder: the original is archived through MoveDeletedFile, while
        /// resized copies and their mirrors are deleted outright.
        /// </summary>
        public static void DeleteImage(eFolder Folder, string FolderPkId, string Extention)
        {
            foreach (var For in Enum.GetValues(typeof(ePhotoSize)))
            {
                string FilePath = HttpContext.Current.Server.MapPath(GetFolderPath(true, (ePhotoSize)For, Folder)) + "\\" + Folder.ToString() + "_" + FolderPkId + Extention;
                if (File.Exists(FilePath))
                {
                    if (((ePhotoSize)For) == ePhotoSize.Original)
                        MoveDeletedFile(FilePath, Folder);
                    else
                    {
                        File.Delete(FilePath);
                        DeletedFileStatic(FilePath);
                    }
                }
            }
        }
        /// <summary>
        /// Copies a file under UploadFilePath to the same relative path under UploadStaticFilePath,
        /// replacing any existing copy. Any failure is swallowed, so mirroring never interrupts an
        /// upload.
        /// </summary>
        public static void UploadFileStatic(string FilePath)
        {
            if (FilePath.Contains(UploadFilePath))
            {
                try
                {
                    string StaticFilePath = FilePath.Replace(UploadFilePath, UploadStaticFilePath);
                    string destDirectory = Path.GetDirectoryName(StaticFilePath);
                    if (!Directory.Exists(destDirectory))
                        Directory.CreateDirectory(destDirectory);
                    if (File.Exists(StaticFilePath))
                        File.Delete(StaticFilePath);

                    File.Copy(FilePath, StaticFilePath);
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Removes the mirror copy of a file under UploadFilePath; errors are ignored as in
        /// UploadFileStatic.
        /// </summary>
        public static void DeletedFileStatic(string FilePath)
        {
            if (FilePath.Contains(UploadFilePath))
            {
                try
                {
                    FilePath = FilePath.Replace(UploadFilePath, UploadStaticFilePath);
                    if (File.Exists(FilePath))
                        File.Delete(FilePath);
                }
                catch
                {

                }
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Find-or-create by trimmed name. When the first match is not Active, it is reactivated
        /// through an update that is not awaited and its id is returned; when nothing matches, the
        /// id returned by Insert is used. GetStateId, GetCityId and GetAreaId follow the same
        /// pattern within their parent id, but their names are not trimmed.
        /// </summary>
        public static int GetCountryId(string CountryName)
        {
            CountryName = CountryName.Trim();
            DataTable dt = DX.Select(new Country() { CountryName = CountryName }, new Country() { CountryId = 0, eStatus = 0 });
            if (dt.Rows.Count > 0)
            {
                int CountryId = Convert.ToInt32(dt.Rows[0][CS.CountryId]);
                if (Validation.zToIntVal(dt.Rows[0][CS.eStatus]) != (int)eStatus.Active)
                {
                    DX.UpdateAsync(new Country() { CountryId = CountryId, eStatus = (int)eStatus.Active });
                }
                return CountryId;
            }
            else
            {
                return DX.Insert(new Country() { CountryName = CountryName, eStatus = (int)eStatus.Active });
            }
        }

        public static int GetStateId(int? CountryId, string StateName)
        {
            DataTable dt = DX.Select(new State() { CountryId = CountryId, StateName = StateName }, new State() { StateId = 0, eStatus = 0 });
            if (dt.Rows.Count > 0)
            {
                int StateId = Convert.ToInt32(dt.Rows[0][CS.StateId]);
                if (Validation.zToIntVal(dt.Rows[0][CS.eStatus]) != (int)eStatus.Active)
                {
                    DX.UpdateAsync(new State() { StateId = StateId, eStatus = (int)eStatus.Active });
                }
                return StateId;
            }
            else
            {
                return DX.Insert(new State() { StateName = StateName, CountryId = CountryId, eStatus = (int)eStatus.Active });
            }
        }

        public static int GetCityId(int? ddlState, string txtOtherCity)
        {
            DataTable dt = DX.Select(new City() { StateId = ddlState, CityName = txtOtherCity }, new City() { CityId = 0, eStatus = 0 });
            if (dt.Rows.Count > 0)
            {
                int CityId = Convert.ToInt32(dt.Rows[0][CS.CityId]);
                if (Validation.zToIntVal(dt.Rows[0][CS.eStatus]) != (int)eStatus.Active)
                {
                    DX.UpdateAsync(new City() { CityId = CityId, eStatus = (int)eStatus.Active });
                }
                return CityId;
            }
            else
            {
                return DX.Insert(new City() { CityName = txtOtherCity, StateId = ddlState, eStatus = (int)eStatus.Active });
            }
        }

        public static int GetAreaId(int? ddlCity, string txtOtherArea, int? txtPincode)
        {
            DataTable dt = DX.Select(new Area() { CityId = ddlCity, AreaName = txtOtherArea }, new Area() { AreaId = 0, eStatus = 0 });
            if (dt.Rows.Count > 0)
            {
                int AreaId = Convert.ToInt32(dt.Rows[0][CS.AreaId]);
                if (Validation.zToIntVal(dt.Rows[0][CS.eStatus]) != (int)eStatus.Active)
                {
                    DX.UpdateAsync(new Area() { AreaId = AreaId, eStatus = (int)eStatus.Active });
                }
                return AreaId;
            }
            else
            {
                // Pincode is stored only when a new area is created; an existing area keeps its
                // pincode.
                return DX.Insert(new Area() { AreaName = txtOtherArea, CityId = ddlCity, Pincode = txtPincode, eStatus = (int)eStatus.Active });
            }
        }

        /// <summary>
        /// Checks three places in order (direct client provider, suggested provider, SMS
        /// purchases), ignoring deleted rows. It stops at the first hit and sets Message only in
        /// that case.
        /// </summary>
        public static bool IsSMSProviderUsed(int SMSProviderId, ref string Message)
        {
            if (DX.Select(new Query() { SMSProviderId = SMSProviderId, eStatusNot = (int)eStatus.Delete }, eSP.qry_ClientCompact).Rows.Count > 0)
            {
                Message = "This Provider is already Used in Client";
                return true;
            }

            if (DX.Select(new Query() { SuggestedProviderId = SMSProviderId, eStatusNot = (int)eStatus.Delete }, eSP.qry_ClientCompact).Rows.Count > 0)
            {
                Message = "This Provider is already Used in Client";
                return true;
            }

            if (GetSMSPurchaseDt(new Query() { SMSProviderId = SMSProviderId, eStatusNot = (int)eStatus.Delete }).Rows.Count > 0)
            {
                Message = "This Provider Purchasse SMS";
                return true;
            }
            return false;
        }

        public static bool IsSMSMemberGroupUsed(int SMSMemberGroupId, ref string Message)
        {
            return false;
        }

        public static bool IsSMSGroupDetailMasterUsed(int SMSGroupDetailMasterId, ref string Message)
        {
            return false;
        }

        public static bool IsSMSMemberUsed(int SMSMemberId, ref string Message)
        {
            return false;
        }

        /// <summary>
        /// Shows the placeholder list only when the request URL contains "localhost". Each input
        /// column whose name is not already a substring of Tags is appended, so Tags "Name\n" with
        /// columns Name and Mobile gives the items Name and Mobile.
        /// </summary>
        public static void FillPlaceholderddl(ref DropDownList ddlPlaceHolder, ref HtmlGenericControl divPlaceHolder, string Tags, DataTable dtInput)
        {
            string URL = System.Web.HttpContext.Current.Request.Url.ToString().ToLower();
            if (URL.Contains("localhost"))
            {
                foreach (DataColumn dc in dtInput.Columns)
                {
                    if (!Tags.Contains(dc.ColumnName))
                        Tags = Tags + dc.ColumnName + "\n";
                }
                divPlaceHolder.Visible = true;
                ddlPlaceHolder.DataSource = Tags.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                ddlPlaceHolder.DataBind();
            }
            else
                divPlaceHolder.Visible = false;
        }

        /// <summary>
        /// A client counts as used when it has a non-deleted subscription or an approved,
        /// non-deleted sender name. The first hit sets Message.
        /// </summary>
        public static bool IsClientUsed(int ClientId, ref string Message)
        {
            if (GetSMSSubscriptionDt(new Query() { ClientId = ClientId, eStatusNot = (int)eStatus.Delete }).Rows.Count > 0)
            {
                Message = "This Client is already Used in Subscription";
                return true;
            }

            if (GetSMSSenderNameDt(new Query() { ClientId = ClientId, eStatusNot = (int)eStatus.Delete, eApprovalStatus = (int)eApprovalStatus.Approved }).Rows.Count > 0)
            {
                Message = "This Client is already Used in SenderId";
                return true;
            }

            return false;
        }

        /// <summary>
        /// Binds and then tries to select the value. A value not in the list, or a null
        /// SelectedValue, is swallowed and the default selection is kept.
        /// </summary>
        public static void SetDDLDataSource(ref DropDownList ddl, object DataSource, string DataValueField, string DataTextField, object SelectedValue)
        {
            ddl.DataSource = DataSource;
            ddl.DataValueField = DataValueField;
            ddl.DataTextField = DataTextField;
            ddl.DataBind();
            try
            {
                ddl.SelectedValue = SelectedValue.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Inserts the caption as row 0 with value 0 directly into the caller's DataTable, so
        /// calling this twice with the same table adds two captions.
        /// </summary>
        public static void FillDropdown(ref DropDownList ddl, DataTable dt, string Caption, string DataValueField, string DataTextField)
        {
            if (!Caption.zIsNullOrEmpty())
            {
                DataRow drNew = dt.NewRow();
                drNew[DataValueField] = 0;
                drNew[DataTextField] = Caption;
                dt.Rows.InsertAt(drNew, 0);
            }
            ddl.DataSource = dt;
            ddl.DataValueField = DataValueField;
            ddl.DataTextField = DataTextField;
            ddl.DataBind();
        }

        public static void FillAreaddl(ref DropDownList ddl, Query objQuery, string Caption)
        {
            DataTable dt = DX.Select(objQuery, eSP.qry_Area);

            if (!Caption.zIsNullOrEmpty())
            {
                DataRow drNew = dt.NewRow();
                drNew[CS.FullAreaName] = Caption;
                drNew[CS.AreaId] = 0;
                dt.Rows.InsertAt(drNew, 0);
            }
            ddl.DataSource = dt;
            ddl.DataValueField = CS.AreaId;
            ddl.DataTextField = CS.FullAreaName;
            ddl.DataBind();
            // With a caption plus exactly one real entry, that entry is preselected.
            if (!Caption.zIsNullOrEmpty())
                if (ddl.Items.Count == 2)
                    ddl.SelectedIndex = 1;
        }

        public static void FillClientddl(ref DropDownList ddl, Query objQuery, string Caption)
        {
            DataTable dt = DX.Select(objQuery, eSP.qry_ClientCompact);
            string ColClientName = CS.ClientName;
            // Advertisement client lists show DisplayClientName in place of ClientName; both the
            // caption row and the text field use the chosen column.
            if (objQuery.IsAdverticeClient != null && objQuery.IsAdverticeClient.Value)
                ColClientName = CS.DisplayClientName;
            if (!Caption.zIsNullOrEmpty())
            {
                DataRow drNew = dt.NewRow();
                drNew[ColClientName] = Caption;
                drNew[CS.ClientId] = 0;
                dt.Rows.InsertAt(drNew, 0);
            }
            ddl.DataSource = dt;
            ddl.DataValueField = CS.ClientId;
            ddl.DataTextField = ColClientName;
            ddl.DataBind();
            if (!Caption.zIsNullOrEmpty())
                if (ddl.Items.Count == 2)
                    ddl.SelectedIndex = 1;
        }

        /// <summary>
        /// Resolves a client's rights for one feature, defaulting to the current client. The client
        /// row must exist, since Rows[0] throws otherwise. Designation 1 gets every right. With no
        /// authority row, all rights are false.
        /// </summary>
        public static Authority GetAuthority(eAuthority Authority, int? ClientId = null)
        {
            if (ClientId == null)
                ClientId = GetClientId();
            DataRow drClient = DX.Select(new Client() { ClientId = ClientId }, new Client() { DesignationId = 0, IsAdverticeClient = false, IsSMSClient = false }).Rows[0];
            if (drClient[CS.DesignationId].zToInt() == 1)  //Founder
            {
                return new Authority() { IsView = true, IsAddEdit = true, IsDelete = true };
            }

            DataTable dtClientAuthority = DX.Select(new ClientAuthority() { ClientId = ClientId, eAuthority = (int)Authority }, new ClientAuthority() { IsAllowView = false, IsAllowAddEdit = false, IsAllowDelete = false, ExpiryDate = DateTime.Today });
            if (dtClientAuthority.Rows.Count > 0)
            {
                DateTime? ExpiryDate = null;
                  if (!dtClientAuthority.Rows[0][CS.ExpiryDate].zIsNullOrEmpty())
                    ExpiryDate = dtClientAuthority.Rows[0][CS.ExpiryDate].zToDate();

                // An expiry date before today revokes add/edit and delete but keeps view, so
                // expiry yesterday gives view only. A null expiry never expires.
                bool AuthorityExpired = ExpiryDate != null && ExpiryDate < IndianDateTime.Today;
                return new Authority() { IsView = Convert.ToBoolean(dtClientAuthority.Rows[0][CS.IsAllowView]), IsAddEdit = (!AuthorityExpired) && Convert.ToBoolean(dtClientAuthority.Rows[0][CS.IsAllowAddEdit]), IsDelete = (!AuthorityExpired) && Convert.ToBoolean(dtClientAuthority.Rows[0][CS.IsAllowDelete]), ExpiryDate = ExpiryDate };
            }
            else
            {
                return new Authority() { IsView = false, IsAddEdit = false, IsDelete = false};
            }
        }
    }
        #endregion
}
