/*
 * Downloads one URL into a folder on a BackgroundWorker and passes the worker's progress and
 * completion on as its own events, with itself as the sender. Download stores the URL and folder
 * in fields that the worker reads, and RunWorkerAsync throws if the worker is still busy, so only
 * one download runs at a time. Stop requests cancellation, which the read loop checks after each
 * chunk.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;
using System.IO;
internal class cFileDownload
{
	public BackgroundWorker oBW;
	private string URL;
	private string DownloadFolder;
	private string Filename;
	public delegate void CompletedEventHandler(object sender, RunWorkerCompletedEventArgs e);
	public event CompletedEventHandler DownloadCompleted;

	public delegate void ChangedEventHandler(object sender, ProgressChangedEventArgs e);
	public event ChangedEventHandler ProgressChanged;


	public cFileDownload()
	{
		oBW = new BackgroundWorker();
		oBW.WorkerReportsProgress = true;
		oBW.WorkerSupportsCancellation = true;
		oBW.DoWork += new DoWorkEventHandler(oBW_DoWork);
		oBW.ProgressChanged += new ProgressChangedEventHandler(oBW_ProgressChanged);
		oBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(oBW_RunWorkerCompleted);

	}

	void oBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (DownloadCompleted != null)
			DownloadCompleted(this, e);
	}

	void oBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		if (ProgressChanged != null)
			ProgressChanged(this, e);
	}

	private void oBW_DoWork(object sender, DoWorkEventArgs e)
	{
		var lastindex = URL.LastIndexOf('/');
		// The file name is everything after the last slash, so a URL ending in /b.zip is saved as
		// b.zip inside DownloadFolder.
		var strFilename = URL.Substring(lastindex + 1, URL.Length - lastindex - 1);
		var DownloadFullFilename = DownloadFolder + "\\" + strFilename;
		Filename = strFilename;
		Uri u = new Uri(URL);
		HttpWebRequest fileRequest = (HttpWebRequest)WebRequest.Create(u);
		cRequest.SetProxy(fileRequest);

		// This first request only learns the total size used for progress; its response is closed
		// and the body is fetched again below.
		HttpWebResponse fileResponse = (HttpWebResponse)fileRequest.GetResponse();
		fileResponse.Close();
		long contentLength = fileResponse.ContentLength;

		long downloaded = 0;
		using (WebClient wc = new WebClient()) {
			cRequest.SetProxy(wc);
			using (Stream stream = wc.OpenRead(new Uri(URL))) {
				using (Stream fstream = new FileStream(DownloadFullFilename, FileMode.Create, FileAccess.Write, FileShare.None)) {
					var chunkSize=0;
					var buffer = new byte[8192];

					while ((chunkSize = stream.Read(buffer, 0, buffer.Length)) > 0) {
						fstream.Write(buffer, 0, chunkSize);

						downloaded += chunkSize;

						// Reports the percentage of bytes received so far, so 4096 of 16384 bytes
						// reports 25.
						oBW.ReportProgress((int)((double)downloaded / contentLength * 100));

						if (oBW.CancellationPending) {
							fstream.Close();
							// A cancelled download deletes the partial file and marks the result
							// as cancelled for RunWorkerCompleted.
							e.Cancel = true;
							try {
								File.Delete(DownloadFullFilename);
							} catch (Exception ex) {
								System.Windows.Forms.MessageBox.Show(ex.ToString());
							}

							return;
						}
					}
					fstream.Close();
				}
				stream.Close();
			}
		}
	}

	public void Download(string URL, string DownloadFolder)
	{
		this.URL = URL;
		this.DownloadFolder = DownloadFolder;
		oBW.RunWorkerAsync();
	}

	public void Stop()
	{
		oBW.CancelAsync();
		oBW.Dispose();
	}
}
