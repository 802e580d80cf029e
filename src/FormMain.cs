/*
 * Takes a user name, password, title and comma-separated phone numbers and submits a three-page
 * multimedia message through the MMS web-service proxy. Either button validates the fields and
 * calls funcSendMms with a send type (1 or 2), which is passed unchanged to the balance query, the
 * send call and the log. funcSendMms writes a SMIL file, zips it with six fixed resources from the
 * Files folder beside the executable, reads the zip into memory, checks the balance against the
 * number count, sends, and records the outcome with funcWriteLog. All work runs synchronously on
 * the UI thread, and the zip, SMIL and log files are each named by a timestamp to the second.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WinSendMms.cn.evrerel.bririvel.mmsplat;
using ICSharpCode.SharpZipLib.Zip;

namespace WinSendMms
{
    public partial class FormMain : Form
    {
        #region 方法区

        /// <summary>
        /// Directory of the running assembly with a trailing backslash; every working folder
        /// (Files, ZipFiles, SmilFiles, Log) is built by appending to this value.
        /// </summary>
        private static string strSystemPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";

        public FormMain()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Only rbPwdHidden has a handler. Checking rbPwdPlain unchecks rbPwdHidden, which fires this
        /// event.
        /// </summary>
        private void rbPwdHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPwdHidden.Checked)
            {
                this.txtPwd.PasswordChar = '*';
            }
            else
            {
                this.txtPwd.PasswordChar = '\0';    //设置为0表示显示出密码，不进行加密
            }
        }

        /// <summary>
        /// FileToZip is one string of paths joined by commas, so no path may contain a comma. Each
        /// entry is stored under its bare file name, which puts every file at the archive root. On
        /// any exception the message is shown and false is returned, and a partly written zip is
        /// left on disk.
        /// </summary>
        public bool funcZipFiles(string FileToZip, string ZippedFile)
        {
            bool Success = true;
            try
            {
                //用逗号分隔压缩的文件
                string[] filenames = FileToZip.Split(',');
                using (ZipOutputStream s = new ZipOutputStream(File.Create(ZippedFile)))
                {
                    // Writes classic zip headers with no Zip64 extensions; level 9 is the
                    // strongest compression.
                    s.UseZip64 = UseZip64.Off;
                    s.SetLevel(9);  //压缩质量和压缩速度的平衡点
                    byte[] buffer = new byte[4096];
                    for (int i = 0; i < filenames.Length; i++)
                    {
                        ZipEntry entry = new ZipEntry(Path.GetFileName(filenames[i]));
                        entry.DateTime = DateTime.Now;

                        s.PutNextEntry(entry);
                        using (FileStream fs = File.OpenRead(filenames[i]))
                        {
                            int sourceBytes;
                            // The final Read returns 0 and writing 0 bytes adds nothing, so the
                            // loop ends cleanly; an empty file produces an empty entry.
                            do
                            {
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    // Finish writes the zip's central directory, without which the archive cannot
                    // be read.
                    s.Finish();
                    s.Close();
                }
                return Success;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Success = false;
                return Success;
            }
        }

        /// <summary>
        /// Checks run in order and only the first empty field is reported. A value of only spaces
        /// passes here, even though funcSendMms trims it before use.
        /// </summary>
        private bool funcValidate()
        {
            bool blnCheck = true;

            if (txtUserName.Text == "")
            {
                blnCheck = false;
                MessageBox.Show("请填写用户名。", "提示");
            }
            else if (txtPwd.Text == "")
            {
                blnCheck = false;
                MessageBox.Show("请填写密码。", "提示");
            }
            else if (txtTitle.Text == "")
            {
                blnCheck = false;
                MessageBox.Show("请填写标题。", "提示");
            }
            else if (txtUserNumber.Text == "")
            {
                blnCheck = false;
                MessageBox.Show("请填写手机号。", "提示");
            }

            return blnCheck;
        }

        private void btnNetSend_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled until funcSendMms returns. It catches its own exceptions,
            // so they are always re-enabled.
            btnNetSend.Enabled = false;
            btnCardSend.Enabled = false;

            if (funcValidate())
            {
                // Type 1 is the gateway send, matching the type text written to the log.
                funcSendMms(1);
            }

            btnNetSend.Enabled = true;
            btnCardSend.Enabled = true;
        }

        private void btnCardSend_Click(object sender, EventArgs e)
        {
            btnNetSend.Enabled = false;
            btnCardSend.Enabled = false;

            if (funcValidate())
            {
                // Type 2 is the card send.
                funcSendMms(2);
            }

            btnNetSend.Enabled = true;
            btnCardSend.Enabled = true;
        }

        private void funcSendMms(int intType)
        {
            try
            {
                // The proxy takes its service URL from app settings.
                MMS mms = new MMS();
                //压缩文件存放目录
                string zipFolder = strSystemPath + "ZipFiles";
                if (!Directory.Exists(zipFolder))
                {
                    Directory.CreateDirectory(zipFolder);
                }
                //生成压缩文件
                string zipFullFile = zipFolder + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
                //获得zip压缩文件大小
                FileInfo zipFileInfo = new FileInfo(zipFullFile);

                //1.如下演示三页的形式，如只需要一页，请参考如下进行修改
                //2.gif jpg等资源文件的文件名固定不变，如下1,2,3,依次递增建议每页的停止时间设置在5秒左右,每页的内容应根据实际内容发送(0条则不发送)
                //3.文本文件编码全部用GB2312编码，如需发送其它编码内容请与研发部人员联络。
                //4.只提交一组彩信，请勿压缩多组彩信，如有需要，提交多组彩信，请多次调用此过程。
                //5.压缩文件所有文件放置在Files目录下，并修改文件路径时请修改Files目录下文件名，勿修改Files目录名，以及Smil文件名

                //生成smil文件
                string smilFullFile = funcCreateSmilFile();
                // An empty name means CreateTxtFile returned false; an exception from File.Create
                // goes straight to the outer catch.
                if (smilFullFile == "")
                {
                    throw new Exception("生成Smil文件失败!");
                }

                // The names here must match the src values in the SMIL, since entries keep only
                // their file names. The list is comma-joined because funcZipFiles splits on
                // commas.
                string fileNameList = "";
                fileNameList = fileNameList + strSystemPath + "Files\\1.gif" + ",";
                fileNameList = fileNameList + strSystemPath + "Files\\1.txt" + ",";
                fileNameList = fileNameList + strSystemPath + "Files\\2.jpg" + ",";
                fileNameList = fileNameList + strSystemPath + "Files\\2.txt" + ",";
                fileNameList = fileNameList + strSystemPath + "Files\\3.jpg" + ",";
                fileNameList = fileNameList + strSystemPath + "Files\\3.txt" + ",";
                fileNameList = fileNameList + smilFullFile;

                if (!funcZipFiles(fileNameList, zipFullFile))
                {
                    throw new Exception("资源文件压缩失败!");
                }

                //彩信信息读取放置到byte[]
                byte[] content = new byte[zipFileInfo.Length];
                FileStream fs = new FileStream(zipFullFile, FileMode.Open);
                // A single Read call fills the buffer, and the length is cast to int.
                fs.Read(content, 0, Convert.ToInt32(zipFileInfo.Length));
                fs.Close();

                //账户余额获取
                int intCount = 0;
                // Any exception is mapped to -2. A -1 returned by the service is treated as the
                // same failure.
                try
                {
                    intCount = mms.GetMMSCount(txtUserName.Text.Trim(), txtPwd.Text.Trim(), intType);
                }
                catch (Exception)
                {
                    intCount = -2;
                }
                if (intCount == -1 || intCount == -2)
                {
                    throw new Exception("账户余额获取失败!请稍后重试。");
                }
                // Recipients are counted as comma-separated pieces: "13500000000,13600000000"
                // gives 2, so a balance of 1 throws. A trailing comma adds an empty piece to the
                // count.
                if (intCount < txtUserNumber.Text.Trim().Split(',').Length)
                {
                    if (intType == 1)
                    {
                        throw new Exception("网关账户余额不足!您的网关余额为 " + intCount + " 条，您此次发送量为 " + txtUserNumber.Text.Trim().Split(',').Length + " 条");
                    }
                    else
                    {
                        throw new Exception("点卡账户余额不足!您的点卡余额为 " + intCount + " 条，您此次发送量为 " + txtUserNumber.Text.Trim().Split(',').Length + " 条");
                    }
                }
                //发送彩信
                string strMmsid = "";
                try
                {
                    // On an exception its message becomes the result, so it is logged as a failure
                    // unless that text happens to contain "ok:".
                    strMmsid = mms.SendMMS(txtUserName.Text.Trim(), txtPwd.Text.Trim(), txtTitle.Text.Trim(), txtUserNumber.Text.Trim(), content, intType);
                }
                catch (Exception ex)
                {
                    strMmsid = ex.Message;
                }

                // The "ok:" check ignores case. The id is the text after the success phrase, so a
                // success reply must contain that phrase or indexing [1] throws to the outer
                // catch.
                if (strMmsid.ToLower().Contains("ok:"))
                {
                    string strid = Regex.Split(strMmsid, "彩信保存成功,")[1].Trim();
                    if (funcWriteLog(1, strid, intType, DateTime.Now, strMmsid))
                    {
                        MessageBox.Show("彩信提交成功!详情请查看日志。", "提示");
                    }
                    else
                    {
                        MessageBox.Show("彩信提交成功!日志生成失败。请记录彩信提交ID: " + strid + " 备查。", "提示");
                    }
                }
                else
                {
                    // A failure log has an empty id and carries the service reply or exception
                    // text.
                    if (funcWriteLog(0, "", intType, DateTime.Now, strMmsid))
                    {
                        MessageBox.Show("彩信提交失败!失败原因请查看日志。", "提示");
                    }
                    else
                    {
                        MessageBox.Show("彩信提交失败!日志生成失败。", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
            }
        }

        /// <summary>
        /// 建立临时Smil文件，并返回该文件名
        /// </summary>
        private string funcCreateSmilFile()
        {
            // The result is the path written, or "" if writing the content failed.
            string strFileName = "";
            string strContent = "";

            strContent = "<smil xmlns=\"http://www.w3.org/2000/SMIL20/CR/Language\">";
            strContent = strContent + "<head>";
            strContent = strContent + "<layout>";
            // The 208×176 root holds two 128×128 regions. Text starts 50 pixels down, so it
            // overlaps the lower part of the image area.
            strContent = strContent + "<root-layout width=\"208\" height=\"176\" />";
            strContent = strContent + "<region id=\"Image\" left=\"0\" top=\"0\" width=\"128\" height=\"128\" fit=\"hidden\" />";
            strContent = strContent + "<region id=\"Text\" left=\"0\" top=\"50\" width=\"128\" height=\"128\" fit=\"hidden\" />";
            strContent = strContent + "</layout>";
            strContent = strContent + "</head>";
            strContent = strContent + "<body>";

            //每页显示的停受时间20000表示20秒
            strContent = strContent + "<par dur=\"50000ms\">";
            // Each par shows one image and one text file together as a page; the three pages play
            // in order.
            strContent = strContent + "<img src=\"1.gif\" region=\"Image\" />";
            strContent = strContent + "<text src=\"1.txt\" region=\"Text\" />";
            strContent = strContent + "</par>";


            strContent = strContent + "<par dur=\"50000ms\">";
            strContent = strContent + "<img src=\"2.jpg\" region=\"Image\" />";
            strContent = strContent + "<text src=\"2.txt\" region=\"Text\" />";
            strContent = strContent + "</par>";


            strContent = strContent + "<par dur=\"50000ms\">";
            strContent = strContent + "<img src=\"3.jpg\" region=\"Image\" />";
            strContent = strContent + "<text src=\"3.txt\" region=\"Text\" />";
            strContent = strContent + "</par>";

            strContent = strContent + "</body>";
            strContent = strContent + "</smil>";

            // Because strSystemPath already ends in a backslash, this path contains two in a row.
            string SmilDirectory = strSystemPath + "\\SmilFiles";
            if (!Directory.Exists(SmilDirectory))
            {
                Directory.CreateDirectory(SmilDirectory);
            }
            // Same second-resolution naming as the zip, so two calls in one second overwrite each
            // other.
            string SmilFileName = SmilDirectory + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".smil";

            if (CreateTxtFile(SmilFileName, strContent))
            {
                strFileName = SmilFileName;
            }


            return strFileName;
        }

        /// <summary>
        /// 生成临时小文本文件
        /// </summary>
        /// <param name="filePath">临时文本文件名</param>
        /// <param name="strContent">文本内容</param>
        /// <returns>返回Boolean型，True成功、False失败</returns>
        public bool CreateTxtFile(string filePath, string strContent)
        {
            // File.Create sits outside the try, so a file that cannot be opened throws to the
            // caller instead of returning false.
            Encoding gb2312 = System.Text.Encoding.GetEncoding("GB2312");
            FileStream fs = File.Create(filePath);  //根据路径创建文件

            try
            {
                // Text is written as GB2312 with no byte-order mark. Characters outside that code
                // page are replaced by the encoder's fallback and do not throw.
                Byte[] info = gb2312.GetBytes(strContent);
                fs.Write(info, 0, info.Length);

                fs.Close();
                fs = null;

                return true;
            }
            catch (Exception)
            {
                fs.Close();
                fs = null;

                return false;
            }
        }

        /// <summary>
        /// 彩信提交日志
        /// </summary>
        /// <param name="IsSuccess">1标识成功，0标识失败</param>
        /// <param name="stringmmsid">识成功的临时ID，失败则为""（空）</param>
        /// <param name="intsendtype">输入发送的方式，1为网关发，2为卡发</param>
        /// <param name="dateTime">发送时间</param>
        /// <param name="strMessage">描述发送的结果。成功则为API提交成功的标识字符，失败则为API提交失败的错误描述</param>
        /// <returns>是否成功</returns>
        private bool funcWriteLog(int IsSuccess, string stringmmsid, int intsendtype, DateTime dateTime, string strMessage)
        {
            // The log is built from the form's current field values, not from values captured at
            // send time. Any exception, or a false from CreateTxtFile, returns false, and callers
            // then show a message saying the log failed.
            bool blnResult = true;

            try
            {
                StringBuilder sbRText = new StringBuilder();
                sbRText.AppendLine("彩信标题:" + txtTitle.Text);
                sbRText.AppendLine("");
                sbRText.AppendLine("彩信提交ID:" + stringmmsid);
                sbRText.AppendLine("");
                sbRText.AppendLine("彩信发送类型:" + intsendtype + "(1为网关发,2为卡发)");
                sbRText.AppendLine("");
                sbRText.AppendLine("彩信客户:" + txtUserName.Text);
                sbRText.AppendLine("");
                sbRText.AppendLine("彩信发送时间:" + dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                sbRText.AppendLine("");
                sbRText.AppendLine("彩信号码数量:" + txtUserNumber.Text.Split(',').Length.ToString() + "条");
                sbRText.AppendLine("");
                sbRText.AppendLine("日志描述:");
                sbRText.AppendLine(strMessage);
                sbRText.AppendLine("");

                string logDirectory = strSystemPath + "Log";
                if (!Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }
                // Named Log_ plus a 14-digit timestamp; a second log in the same second overwrites
                // the first.
                string logFileName = logDirectory + "\\Log_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";

                if (!CreateTxtFile(logFileName, sbRText.ToString()))
                {
                    blnResult = false;
                }
            }
            catch
            {
                blnResult = false;
            }


            return blnResult;
        }

        #endregion
    }
}
