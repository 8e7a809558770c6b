/*
 * Pulls attendance photos off each TCP/IP terminal in terminalList and writes them to disk, one
 * folder per terminal serial number, optionally clearing them from the device afterwards.
 * BeginDownload drives the run: it connects through the SDK, asks for photo names in the
 * start/end/iFlag window, lets GetFileNames turn the reply into names, fetches each photo by name
 * and writes the ImageHelper output for it. Device states go out through OnError using the
 * caller's format strings, other failures go to the log, and OnFinished fires at the end. The
 * properties should be set before BeginDownload is called.
 */
using System.Collections.Generic;
using System.IO;
using System;
using BelviFen.SDKFactory;
using BelviFen.SDKFactory.SDKS;
using Utils;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Log;

namespace BelviFen.UI.Terminal.AttPhotoManage
{
    public class DownloadAttPhotoes
    {
        public delegate void FinishedEventHandle();

        /// <summary>
        /// Raised after the terminal loop ends, including when it ended early through the outer
        /// catch, so listeners can use it to mark the end of a run.
        /// </summary>
        public event FinishedEventHandle OnFinished;

        public delegate void ErrorEventHandle(string message);

        public event ErrorEventHandle OnError;

        public List<Entities.Terminals.Terminal> terminalList { get; set; }

        /// <summary>
        /// Passed unchanged, with start and end, to both the photo list query and the clear call,
        /// so deletion uses the same parameters as the listing.
        /// </summary>
        public int iFlag { get; set; }

        public string start { get; set; }

        public string end { get; set; }

        public bool deletePhoto { get; set; }

        /// <summary>
        /// This and the next two are passed to string.Format with the terminal's ToString text as
        /// argument 0, then sent through OnError.
        /// </summary>
        public string deviceIsWorking { get; set; }

        public string reachedMaxConnection { get; set; }

        public string unSupportedPlatform { get; set; }

        public string unPushSDLPhoto { get; set; }

        public const string FileExtendName = ".jpg";

        public void BeginDownload()
        {
            string dir = string.Empty;
            string allFileName = string.Empty;
            bool bRet = true;
            List<string> listPhotoNames = new List<string>();
            byte[] photoBuffer = null;
            byte[] finalBuffer;
            int photoLength = 0;
            string sn = string.Empty;
            string photoName = string.Empty;

            try
            {
                foreach (Entities.Terminals.Terminal ter in terminalList)
                {
                    // Terminals without a TCP/IP connection are skipped with no report.
                    if (ter.IsTCPIPConnection)
                    {
                        StandaloneSDK sdk = GetSDK.CreatSDK(ter) as StandaloneSDK;

                        // Disconnect is only called on this branch; when Connect fails, the SDK
                        // flags decide which message, if any, is reported.
                        if (sdk.Connect(false, true) > 0)
                        {
                            if (sdk.IsWorking)
                            {
                                onError(string.Format(deviceIsWorking, ter.ToString()));
                            }
                            else
                            {
                                // The stored serial number wins, and the SDK's para value is the
                                // fallback.
                                sn = ter.terminal_sns;
                                if (string.IsNullOrEmpty(sn))
                                {
                                    sn = sdk.para.terminal_sn;
                                }
                                
                                dir = GlobaVaribles.AttPhotoDirectory + "\\" + sn + "\\";
                                // The serial number becomes a folder name, so a value holding an
                                // invalid file-name character, or equal to "." or "..", is logged
                                // and the terminal is skipped.
                                if (!IsPlainFileName(sn))
                                {
                                    LogHelper.Error("Invalid terminal serial number: " + sn, null);
                                }
                                else if (CheckDirectory(dir))
                                {
                                    try
                                    {
                                        // An exception here counts the same as a false return, and
                                        // nothing is downloaded for this terminal.
                                        bRet = sdk.GetAttPhotoList(start, end, iFlag, out allFileName);
                                    }
                                    catch (Exception e)
                                    {
                                        LogHelper.Error(e.Message, null);
                                        bRet = false;
                                    }


                                    if (bRet)
                                    {
                                        // An empty list leaves bRet true but skips the clear step,
                                        // so nothing is deleted when no photos were listed.
                                        listPhotoNames = GetFileNames(allFileName);

                                        if (listPhotoNames.Count > 0)
                                        {
                                            foreach (string name in listPhotoNames)
                                            {
                                                photoName = name + FileExtendName;

                                                // Each name comes from the device reply; one that is
                                                // not a single plain file name is skipped and sets
                                                // bRet false, which also blocks clearing.
                                                if (!IsPlainFileName(photoName))
                                                {
                                                    LogHelper.Error("Invalid photo name: " + photoName, null);
                                                    bRet = false;
                                                    continue;
                                                }

                                                try
                                                {

                                                    bool gotPhoto = sdk.GetAttPhotoByName(photoName, ref photoBuffer, out photoLength);
                                                    if (gotPhoto)
                                                    {
                                                        // Only the first photoLength bytes of the returned
                                                        // buffer are kept; e.g. a 4096-byte buffer with
                                                        // photoLength 1500 gives a 1500-byte array.
                                                        finalBuffer = new byte[photoLength];
                                                        Array.Copy(photoBuffer, 0, finalBuffer, 0, photoLength);
                                                        // The saved bytes are the ImageHelper result, not
                                                        // the raw JPEG, though the name keeps the .jpg
                                                        // extension; an existing file of that name is
                                                        // overwritten.
                                                        File.WriteAllBytes(dir + photoName, ImageHelper.GetEncrypedImageFromJpeg(finalBuffer));

                                                        photoBuffer = null;
                                                        photoLength = 0;
                                                    }
                                                    else
                                                    {
                                                        bRet = false;
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    LogHelper.Error(e.Message, null);
                                                    bRet = false;
                                                }
                                            }

                                            // bRet stays false once any photo fails, so photos are
                                            // cleared only when every one was saved.
                                            if (bRet && deletePhoto)
                                            {
                                                sdk.ClearAttPhotoByTime(start, end, iFlag);
                                            }

                                        }
                                    }
                                }
                            }
                            // Reached whether the device was busy or the download ran, but only
                            // after a successful Connect.
                            sdk.Disconnect();
                        }
                        else if (sdk.ReachedMaxConnection)
                        {
                            onError(string.Format(reachedMaxConnection, ter.ToString()));
                        }
                        else if (sdk.UnSupportedPlatform)
                        {
                            onError(string.Format(unSupportedPlatform, ter.ToString()));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception reaching here ends the loop, so terminals after the failing one are
                // not processed.
                LogHelper.Error(e.Message, null);
            }



            if (OnFinished != null)
            {
                OnFinished();
            }
        }

        /// <summary>
        /// With no subscribers the message is dropped.
        /// </summary>
        void onError(string message)
        {
            if (OnError != null)
            {
                OnError(message);
            }
        }

        /// <summary>
        /// Splits the reply on newlines, then each line on tabs; only the first two non-empty lines
        /// are read. A null input throws inside the try, is logged, and gives an empty list.
        /// </summary>
        List<string> GetFileNames(string allPhotoName)
        {
            List<string> listString = new List<string>();

            try
            {
                string[] photoNames = allPhotoName.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                if (photoNames.Length > 0)
                {
                    if (photoNames.Length >= 1)
                    {
                        string[] first = photoNames[0].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < first.Length; i++)
                        {
                            listString.Add(first[i]);
                        }
                    }

                    if (photoNames.Length == 2)
                    {
                        string[] second = photoNames[1].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < second.Length - 1; i++)
                        {
                            listString.Add(second[i]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message, null);
            }

            return listString;
        }



        /// <summary>
        /// Rejects "." and ".." and any name containing a character from
        /// Path.GetInvalidFileNameChars, which on Windows includes both slash characters, so an
        /// accepted non-empty name stays one segment inside the target folder.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return true;
            }

            return name != "." && name != ".." && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Returns true when the folder already exists or was created; DirectoryInfo.Create also
        /// creates missing parent folders. A creation failure is logged and the terminal is
        /// skipped.
        /// </summary>
        bool CheckDirectory(string fullPath)
        {
            bool bResult = true;
            DirectoryInfo dir = new DirectoryInfo(fullPath);
            if (!dir.Exists)
            {
                try
                {
                    dir.Create();
                }
                catch (Exception e)
                {
                    LogHelper.Error(e.Message, e);
                    bResult = false;
                }
            }

            return bResult;
        }

    }
}
