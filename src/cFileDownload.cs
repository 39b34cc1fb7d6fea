using System;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;
using System.IO;
internal class cFileDownload
{
	public System.ComponentModel.BackgroundWorker oBW;
	private string URL;
	private string DownloadFilename;
	private string Filename;
	public delegate void CompletedEventHandler(object sender, RunWorkerCompletedEventArgs e);
	private event CompletedEventHandler CompletedEvent;
	public event CompletedEventHandler DownloadCompleted {
		add {
			CompletedEvent = (CompletedEventHandler)Delegate.Combine(CompletedEvent, value);
		}
		remove {
			CompletedEvent = (CompletedEventHandler)Delegate.Remove(CompletedEvent, value);
		}
	}

	public delegate void ChangedEventHandler(object sender, ProgressChangedEventArgs e);
	private event ChangedEventHandler ChangedEvent;
	public event ChangedEventHandler ProgressChanged {
		add {
			ChangedEvent = (ChangedEventHandler)Delegate.Combine(ChangedEvent, value);
		}
		remove {
			ChangedEvent = (ChangedEventHandler)Delegate.Remove(ChangedEvent, value);
		}
	}


	public cFileDownload()
	{
		oBW = new System.ComponentModel.BackgroundWorker();
		oBW.WorkerReportsProgress = true;
		oBW.WorkerSupportsCancellation = true;
		oBW.DoWork += new DoWorkEventHandler(oBW_DoWork);
		oBW.ProgressChanged += new ProgressChangedEventHandler(oBW_ProgressChanged);
		oBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(oBW_RunWorkerCompleted);

	}

	void oBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (CompletedEvent != null)
			CompletedEvent(this, e);
	}

	void oBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		if (ChangedEvent != null)
			ChangedEvent(this, e);
	}

	private void oBW_DoWork(object sender, DoWorkEventArgs e)
	{
		var url = URL;
		var lastindex = url.LastIndexOf('/');
		var strFilename = url.Substring(lastindex + 1, url.Length - lastindex - 1);
		var DownloadFullFilename = DownloadFilename + "\\" + strFilename;
		Filename = strFilename;
		Uri u = new Uri(url);
		HttpWebRequest fileRequest = (HttpWebRequest)WebRequest.Create(u);
		cRequest.SetProxy(fileRequest);

		HttpWebResponse fileResponse = (HttpWebResponse)fileRequest.GetResponse();
		fileResponse.Close();
		long contentLength = fileResponse.ContentLength;

		long downloaded = 0;
		using (WebClient wc = new WebClient()) {
			cRequest.SetProxy(wc);
			using (Stream stream = wc.OpenRead(new Uri(url))) {
				using (Stream fstream = new FileStream(DownloadFullFilename, FileMode.Create, FileAccess.Write, FileShare.None)) {
					var chunkSize=0;
					var buffer = new byte[8192];

					while ((chunkSize = stream.Read(buffer, 0, buffer.Length)) > 0) {
						fstream.Write(buffer, 0, chunkSize);

						downloaded += chunkSize;

						double i=downloaded;
						double j = contentLength;
						var x=i/j;
						var y=(int)(x*100);

						oBW.ReportProgress(y);

						if (oBW.CancellationPending) {
							fstream.Close();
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

	public void Download(string URL, string DownloadFilename)
	{
		this.URL = URL;
		this.DownloadFilename = DownloadFilename;
		oBW.RunWorkerAsync();
	}

	public void Stop()
	{
		oBW.CancelAsync();
		oBW.Dispose();
	}
}
