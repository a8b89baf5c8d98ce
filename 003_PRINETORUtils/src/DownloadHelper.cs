#region "Imports"
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Threading.Tasks;

#endregion

namespace PRINETOR.Utils
{
    /// <summary>
    /// A helper class with useful methods and properties for downloading a file from some external source. 
    /// </summary>
    public class DownloadHelper
    {
        #region Methods

        /// <summary>
        /// Downloads a file with an async task to not block the calling thread. This method is my preferred one with numerous benefits. It supports progress
        /// as well as allowing the download to be cancelled.
        /// </summary>
        public static async Task<bool> DownloadFile(string sourceURL, string localDestination, IProgress<int> progress, System.Threading.CancellationToken cancelToken)
        {


            //Ok get content length of file
            var response = (HttpWebResponse)await WebRequest.Create(new Uri(sourceURL)).GetResponseAsync();
            response.Close();
            long iSourceSize = response.ContentLength;


            //Now lets read the file in chunks and write the chunks
            long iRunningByteTotal = 0;
            using (var client = new WebClient())
            {
                
                using (var streamRemote = client.OpenRead(new Uri(sourceURL)))
                {
                    using (Stream streamLocal = new FileStream(localDestination, FileMode.Create, FileAccess.Write, FileShare.None))
                    {

                        int iByteSize = 0;
                        byte[] byteBuffer = new byte[4096];
                        iByteSize = await streamRemote.ReadAsync(byteBuffer, 0, byteBuffer.Length);

                        while (iByteSize > 0)
                        {
                            await streamLocal.WriteAsync(byteBuffer, 0, iByteSize);
                            iRunningByteTotal += iByteSize;

                            // update progress
                            double dIndex = Convert.ToDouble(iRunningByteTotal);
                            double dTotal = Convert.ToDouble(Math.Max(iSourceSize, iRunningByteTotal));
                            double dProgressPercentage = (dIndex / dTotal);
                            int iProgressPercentage = Convert.ToInt32(Math.Truncate(dProgressPercentage * 100));
                            if (progress != null)
                            {
                                progress.Report(iProgressPercentage);
                            }

                            // check for cancel
                            iByteSize = await streamRemote.ReadAsync(byteBuffer, 0, byteBuffer.Length);
                            if (cancelToken.IsCancellationRequested == true)
                            {
                                //Download is canceled, delete what was already downloaded
                                streamLocal.Close();
                                File.Delete(localDestination);
                                return false;
                            }

                        }

                    }
                }

            }




            return true;
        }

        /// <summary>
        /// Downloads a file with an async task to not block the calling thread.
        /// </summary>
        private async static Task<bool> DownloadFileAsync(string url, string destinationLocation, System.Threading.CancellationToken cancelToken)
        {
            System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient();
            try
            {
                System.Net.Http.HttpResponseMessage response = await httpClient.GetAsync(url);
                if (response.Content.Headers.ContentDisposition == null)
                {
                    return false;
                }
                
                if (!Directory.Exists(Path.GetDirectoryName(destinationLocation)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationLocation));
                }

                using (Stream httpStream = await response.Content.ReadAsStreamAsync())
                {

                    using (FileStream filestream = new FileStream(destinationLocation, FileMode.Create, System.IO.FileAccess.Write, FileShare.None, 4096, true))
                    {
                       
                        await httpStream.CopyToAsync(filestream, 4096, cancelToken);
                    }
                }




            }
            catch (Exception eX)
            {
                return false;
            }

            return true;
        }


        #endregion
    }
}
