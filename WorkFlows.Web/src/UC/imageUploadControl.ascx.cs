using System;
using System.IO;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using WorkFlows.Model;
using WorkFlows.Tools;

namespace WorkFlows.Web.UC
{
    public class imageUploadControl : BaseUCRequest
    {
        protected HtmlTableRow trShowPreview;
        protected HyperLink imgUploaded;
        protected ListBox AttList;
        protected HtmlTableRow trUpload;
        protected FileUpload EditAttachment;
        protected Button btnUpload;
        protected HtmlTableRow trWarning;
        protected Label lblImageName;
        protected Label lblMessage;

        //ایجاد شد UniqID  ایی تی در هر 
        public string UniqId
        {
            get
            {
                //چک میشود UniqId نل نباشد session اگر
                if ((Session["UniqId"] != null) && (Session["UniqId"].ToString() != ""))
                {
                    //برگردانده می شود  UniqId مقدار
                    return Session["UniqId"].ToString();
                }

                //uniqId ایجاد من
                UniqId = UtilitiesTools.MakeUniqName();

                //برمی گردانم uniqId من
                return UniqId;
            }
            set { Session["UniqId"] = value; }
        }
        //پوشه فایل هی که می خواهیم اپلود کنیمImageUploadFolder امکان تنظیم 
        public string ImageUploadFolder { get; set; } = @"Attachment/Attachment_Temp";
        public string MainUploadFolder { get; set; } = @"Attachment"; //پوشه فایل هی که در نهایت انتقال داده می شود


        public int Height { get; set; } = 100;
        public int Width { get; set; } = 100;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        public void SetVisible(int selectIndex)
        {
            Filllb_Attachments(); //فایل هارا به لیست باکس اضافه می کند

            if (AttList.Items.Count > 0)
            {
                AttList.SelectedIndex = selectIndex;
                trShowPreview.Visible = true; //نمایش دکمه هی مشاهده و دانلد فایل
            }
            else
            {
                trShowPreview.Visible = false;
            }

            trWarning.Visible = false; // هشدار که حذف می شود

            trUpload.Visible = false;// بارگذاری فایل

            if (PageMode == PageModeEnum.AddNewRequest || PageMode == PageModeEnum.EditRequest)
            {
                trUpload.Visible = true;
                trWarning.Visible = true;
            }
            else
            {
                if (trShowPreview.Visible) //در صورتی که فایلی روی سرور باشد
                {
                    trWarning.Visible = true;
                }
            }
            btnUpload.PostBackUrl = Request.Url.AbsoluteUri;
        }
        // پوشه Attachment_Temp را پر می کند attachment تابعی که فایل های
        private void Filllb_Attachments()
        {
            AttList.Items.Clear();
            ListItem item;
            // پوشه را در صورت عدم وجود ایجاد می کند
            string[] strParts = new string[0];

            if (!Directory.Exists(Server.MapPath("~/" + ImageUploadFolder)))
            {
                Directory.CreateDirectory(Server.MapPath("~/" + ImageUploadFolder));
            }
            //تمامی فایل هایی که پیشوندشان ؟؟ می باشد لیست می کند
            var filtList = Directory.GetFiles(Server.MapPath("~/" + ImageUploadFolder))
                .Where(c => c.ToLower().Contains("thu.") && c.Contains(UniqId + "@"));
            var oldFileIndex = filtList.ToList();
            foreach (var oldFile in oldFileIndex.Where(c => Directory.GetCreationTime(c) < DateTime.Now.AddHours(-24)))
            {
                if (!oldFile.Contains(UniqId + "@"))
                {
                    File.Delete(oldFile);
                    if (File.Exists(oldFile.Replace("_Thu.", ".")))
                    {
                        File.Delete(oldFile.Replace("_Thu.", "."));
                    }
                    oldFileIndex.ToList().Remove(oldFile);
                }
            }
            if (RequestId > 0)
            {
                foreach (var fileName in Directory.GetFiles(Server.MapPath("~/" + MainUploadFolder))
                    .Where(c => c.ToLower().Contains("thu.") && Path.GetFileName(c).StartsWith(RequestId.ToString() + "@")))
                {
                    var filename1 = Path.GetFileName(fileName);

                    if (filename1.IsNotNullOrEmpty())
                        strParts = filename1.Split(Convert.ToChar("@"));

                    item = new ListItem(strParts[1], MainUploadFolder + "/" + Path.GetFileName(fileName));
                    AttList.Items.Add(item);
                }
            }
            foreach (var fileName in oldFileIndex)
            {
                //ایتم های لیست باکس را format می دهدUniqID  ازفایل
                var filename = Path.GetFileName(fileName);
                if (filename != null)
                    strParts = filename.Split(Convert.ToChar("@"));

                item = new ListItem(strParts[1], ImageUploadFolder + "/" + Path.GetFileName(fileName));

                //فایلها را به لیست باکس اضافه می کند
                AttList.Items.Add(item);
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            //ایتم انتخاب شده در لیست باکس
            ListItem item = AttList.SelectedItem;

            if (item == null)
                return;

            //این فایل روی سرور وجود دارد یا خیرFalse نمایش داده شود در صورت Thumbnail  به صورت true در صورت downloadImageFolder در 
            if (File.Exists(Server.MapPath("~/" + item.Value)))
            {
                //نام عکس را می نویسد label این
                lblImageName.Text = item.Text;

                //عکس در صفحه نمایش داده می شود
                imgUploaded.Visible = true;
                imgUploaded.ImageUrl = "~/" + item.Value;
                imgUploaded.NavigateUrl = imgUploaded.ImageUrl.Replace("_Thu.", ".");
            }
            else
            {
                lblImageName.Text = "فایل مورد نظر وجود ندارد";
            }
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            bool uploadIsOk = false;
            string fileName = "";

            //ImageUploadFolder مسیر دایرکتوری اصلی برای آپلود
            string uploadPath = Server.MapPath("~/" + ImageUploadFolder);
            if (EditAttachment.HasFile)//در داخل پوشه برام فایل وجود داره
            {
                fileName = Path.GetFileName(EditAttachment.FileName);
                uploadIsOk = IsFileAllowed(Path.GetExtension(fileName)) || AllowDocumentFormat.Contains(Path.GetExtension(fileName).ToLower());
                //قرار گرفته است False در غیر این صورت uploadOk حالت 
            }
            //اگرuploadIsOk  باشد فرمتtrue
            if (uploadIsOk)
            {
                //کلیه مراحل اضافه کردن فایل
                //uniqid  شود تا تکراری نباشدuploadFilename روی UniqID ایجاد 
                string uploadFilename = GetUniqueUploadFileName(uploadPath, fileName);
                try
                {
                    //فایل را در سرور حذف می کند
                    if (File.Exists(uploadFilename))
                    {
                        File.Delete(uploadFilename);

                        //thumbnail را در سرور حذف می کند
                        if (File.Exists(Graphic.GetThumbnailFilePath(uploadFilename)))
                        {
                            File.Delete(Graphic.GetThumbnailFilePath(uploadFilename));
                        }
                    }

                    // ذخیره آپلود در سرور
                    EditAttachment.SaveAs(uploadFilename);

                    if (IsFileAllowed(Path.GetExtension(EditAttachment.FileName)))
                    {
                        Graphic.MakeThumbnailFromPicture(uploadFilename, 100, 100); //ایجاد عکس مینیاتوری

                    }
                    else
                    {
                        string templateImagethu = Server.MapPath("~/images/view.png");
                        string thumbnailPath = Graphic.GetThumbnailFilePath(uploadFilename);
                        File.Copy(templateImagethu, thumbnailPath);
                    }

                    ListItem li = new ListItem(fileName, ImageUploadFolder + @"\" + UniqId + @"@" + fileName);
                    // مقدار دهی  AttList فایل در کادر
                    AttList.Items.Add(li);
                    lblMessage.Text = "در سرور ذخیره شد";

                    SetVisible(AttList.Items.Count - 1);//نمایش دکمه های دانلود و مشاهده فایل مورد نظر
                }
                catch (Exception ex)
                {
                    lblMessage.Text = ex.Message;
                }
            }
            else
            {
                lblMessage.Text = "فایل انتخابی غیر مجاز می باشد";
            }
        }
        // Documents a request may carry beside its pictures; they take the template thumbnail.
        private static readonly string[] AllowDocumentFormat = { ".pdf", ".doc", ".docx", ".xls", ".xlsx" };
        private static bool IsFileAllowed(string fileExtension)
        {
            string[] allowFormat = new string[] { ".jpg", ".gif", ".png", ".jpeg", ".bmp" };
            bool validFormat = false;
            foreach (string format in allowFormat)
            {
                if (format == fileExtension.ToLower())
                {
                    validFormat = true;
                    break;
                }
            }
            return validFormat;
        }
        //تابع نام گذاری فایل بارگذاری شده
        string GetUniqueUploadFileName(string uploadPath, string fileName)
        {
            //بانام همان فایل UniqID این کد یک نام فایل جدید با پیوند
            return uploadPath + "/" + UniqId + @"@" + fileName.Replace(" ", "_");
        }

        public bool MoveTo(int reqId)
        {
            //نام فایل UniqId که دارای chat_images پوشه
            var filtList = Directory.GetFiles(Server.MapPath("~/" + ImageUploadFolder))
                .Where(c => c.Contains(UniqId + @"@")).ToList();

            //در این متغیر ذخیره می شود Attachment مسیر پوشه دائمی 
            var uploadPath = Server.MapPath("~/" + MainUploadFolder);
            //تمام فایلهای داخل پوشه برای همه انتقال داده می شود
            foreach (var oldPath in filtList)
            {
                //فایل فقط با نام ذخیره می شودuploadFileName روی 
                var fileName = Path.GetFileName(oldPath);
                if (fileName.IsNotNullOrEmpty())
                {
                    //نام مسیر جدید را ایجاد می کند
                    var uploadFilename = Path.Combine(uploadPath, fileName.Replace(UniqId + @"@", reqId.ToString() + @"@"));
                    //در جای دیگر کپی می شود
                    File.Move(oldPath, uploadFilename);

                }
            }
            return true;
        }

        public bool DeleteAfterCancel()
        {

            //نام فایل UniqId که دارای chat_images پوشه
            var filtList = Directory.GetFiles(Server.MapPath("~/" + ImageUploadFolder))
                .Where(c => c.Contains(UniqId + @"@"));
            foreach (var oldPath in filtList)
            {
                File.Delete(oldPath);
            }
            return true;
        }
    }
}
