// Small working replacement for the OpenFTP component that GBoxService uses: only the
// members it calls, handing the work to FluentFTP. Transfers run to their end inside
// Upload and Download; UploadComplete and DownloadComplete then tell that they finished.
using System.Collections.Generic;
using FluentFTP;

public class OpenFTP
{
    FtpClient m_client;
    public OpenFTPFiles Files;

    public void Connect(string host, int port, string user, string password)
    {
        m_client = new FtpClient(host, user, password, port);
        Files = new OpenFTPFiles(m_client);
        m_client.Connect();
    }
    public void Disconnect()
    {
        if (m_client != null) m_client.Dispose();
    }
    public void ChangeDirectory(string path)
    {
        m_client.SetWorkingDirectory(path);
    }
    public void RebuildDirectoryList()
    {
        Files.m_list.Clear();
        foreach (FtpListItem item in m_client.GetListing())
        {
            Files.m_list.Add(new OpenFTPFile { FileName = item.Name });
        }
    }
}

public class OpenFTPFile
{
    public string FileName;
}

public class OpenFTPFiles
{
    FtpClient m_client;
    internal List<OpenFTPFile> m_list = new List<OpenFTPFile>();
    public bool UploadComplete;
    public bool DownloadComplete;

    public OpenFTPFiles(FtpClient client)
    {
        m_client = client;
    }
    public int Count { get { return m_list.Count; } }
    public OpenFTPFile this[int i] { get { return m_list[i]; } }

    public void Upload(string remoteName, string localPath)
    {
        UploadComplete = false;
        if (m_client.UploadFile(localPath, remoteName) != FtpStatus.Success)
            throw new System.IO.IOException("upload of " + localPath + " failed");
        UploadComplete = true;
    }
    public void Download(string remoteName, string localPath)
    {
        DownloadComplete = false;
        if (m_client.DownloadFile(localPath, remoteName) != FtpStatus.Success)
            throw new System.IO.IOException("download of " + remoteName + " failed");
        DownloadComplete = true;
    }
    public void RemoveFile(string name)
    {
        m_client.DeleteFile(name);
    }
}
