/*
 * Downloads changed resource files from a remote server into the download folder and tracks what
 * is already there in a local JSON info file. InitDownloadInfo first merges the packaged and
 * cached info, then fetches the remote version string and the compressed remote file list, and
 * builds the set of files to fetch. DoUpdateResource then downloads those files one at a time
 * through chained callbacks, checks each file's SHA1 against the remote hash, and saves the local
 * info after every accepted file. Finally, zip archives are extracted and the completion callback
 * is queued with Loom.QueueOnMainThread. The status field records the current phase as it goes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LitJson;
using System.Net;

public class UpdateManager : Manager
{
	/// <summary>
	/// The phase that SetUpdateStat records; readers poll it through CurUpdateStat.
	/// </summary>
	public enum UpdateStat
	{
		kStandBy=0,
		kSuspend ,
		kDownloading,
		kParsingConfigs ,
		kUncpmpressing ,
		kCompleted,
		kError,
	}

	/// <summary>
	/// One entry of the remote file list; length is the expected size in bytes and is also the unit
	/// of the progress totals.
	/// </summary>
	public class DownloadFileInfo
	{
		public string path;
		public string hash;
		public int length;
		public bool skippable;
		public string version;
	}

	/// <summary>
	/// Version string of the files on disk; it is replaced by _remoteVersion only after every
	/// queued file has been handled.
	/// </summary>
	private string _localversion;

	private string _remoteVersion;

	/// <summary>
	/// Relative path to full URL for each file that still needs downloading; it stays null until
	/// InitDownloadInfo finds at least one such file.
	/// </summary>
	private Dictionary<string,string> _downloadUrlDic;

	/// <summary>
	/// Relative path to SHA1 hash for each file taken as present locally; this is written back to
	/// the info file by SaveLocalDownloadInfo.
	/// </summary>
	private Dictionary<string,string> _localFileHash=new Dictionary<string, string>();

	private Dictionary<string,DownloadFileInfo> _remoteFileHash=new Dictionary<string, DownloadFileInfo>();

	/// <summary>
	/// Absolute paths of accepted .zip downloads, which UncompressDownloadResource extracts into
	/// the download root.
	/// </summary>
	private List<string> _cachedZipFileList = new List<string>();

	private UpdateStat _curUpdateStat;

	private static UpdateManager _instance;

	/// <summary>
	/// Becomes false once a file exhausts its retries; it is reset at the start of each
	/// DoUpdateResource.
	/// </summary>
	private bool _updateResourceAllSucceed = true;
	
	/// <summary>
	/// One hash-failure retry budget that all files draw on; nothing here restores it, so it is not
	/// reset per file or per run.
	/// </summary>
	private int kDownloadErrorTryCount = 5;
	
	/// <summary>
	/// Filled in Init so that path building on the background paths reads a cached string rather
	/// than calling the Unity API.
	/// </summary>
	private string _persistentDataPath = string.Empty;
	
	public UpdateStat CurUpdateStat
	{
		get{ return _curUpdateStat;}
	}
	
	public static UpdateManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new UpdateManager ();
			}
			return _instance;
		}
	}
	
	private UpdateManager()
	{
	}
	
	public override IManager Init()
	{
		_persistentDataPath = Application.persistentDataPath;
		return base.Init();
	}
	
	/// <summary>
	/// Runs the whole flow: build the download list, then start downloading once initCallback is
	/// reached; every early exit goes straight to updateComplete instead.
	/// </summary>
	public void UpdateResource( Action<int> updateStart, Action<float> updateProcess, Action<bool> updateComplete)
	{
		InitDownloadInfo ((Dictionary<string, string> downloadURL) => 
		                  {
			DoUpdateResource (updateStart, updateProcess, updateComplete);
		}, updateComplete);
	}
	
	/// <summary>
	/// Needs _downloadUrlDic from a successful InitDownloadInfo; the download chain itself starts
	/// inside Loom.RunAsync.
	/// </summary>
	public void DoUpdateResource(Action<int> updateStart, Action<float> updateProcess, Action<bool> updateComplete)	
	{
		if (null == _downloadUrlDic) 
		{	
			DYLogger.LogError ("DoUpdateResource fail, get download url fail, please call InitDownloadInfo() first ");
			DoUpdateResourceCallback (updateComplete, false);
			return;
		}
		
		Loom.RunAsync (() => {
			DoUpdateResource (_downloadUrlDic, updateStart, updateProcess, updateComplete);
		});
	}
	
	/// <summary>
	/// The local info must be loaded first, because the version check and the hash comparisons
	/// below read _localversion and _localFileHash. Each early exit reports true, which still
	/// triggers zip extraction in DoUpdateResourceCallback.
	/// </summary>
	public void InitDownloadInfo(Action<Dictionary<string,string>> initCallback,Action<bool> updateComplete)
	{
		DYLogger.Log ("----------LoadLocalDownloadInfo start "+Time.realtimeSinceStartup);
		Loom.Instance.StartCoroutine (LoadLocalDownloadInfo (()=>{
			DYLogger.Log ("----------LoadLocalDownloadInfo end "+Time.realtimeSinceStartup);
			Loom.RunAsync(()=>{
				if (!LoadRemoteVersionInfo ()) 
				{
					DYLogger.LogError ("no version file found!");
					DoUpdateResourceCallback(updateComplete,true);
					return;
				}
				int remoteversionValue=Util.GetVersionValue(_remoteVersion);
				int localVersionValue=Util.GetVersionValue (_localversion);
				// An equal remote version does not return here, so the file lists are still
				// compared; only an older remote version stops the update.
				if (remoteversionValue<localVersionValue)
				{
					DYLogger.LogFormat("remoteverison({0}) < localversion({1})",_remoteVersion,_localversion);
					DoUpdateResourceCallback(updateComplete,true);
					return ;
				}
				
				if (!LoadRemoteDownloadInfo ()) 
				{
					DYLogger.LogError ("no information found!");
					DoUpdateResourceCallback(updateComplete,true);
					return;
				}
				// Must run after both hash tables are filled, because it deletes local files whose
				// hash differs from the remote one.
				ClearUnsedCacheFile ();
				Dictionary<string, string> downloadURL = GenerateDownloadURL ();
				if (downloadURL.Count <= 0) 
				{
					
					DYLogger.Log ("no files need to be download");
					DoUpdateResourceCallback(updateComplete,true);
					return;
				}
				_downloadUrlDic=downloadURL;
				if (null != initCallback)
				{
					Loom.QueueOnMainThread (() => initCallback (downloadURL));
				}
			});
		}));
	}
	
	/// <summary>
	/// Sums the remote lengths of the queued files, so it returns 0 before InitDownloadInfo has
	/// queued anything.
	/// </summary>
	public int GetNeedDownLoadFileSize()
	{
		int totalLength = 0;
		Dictionary<string, string> downloadURL = _downloadUrlDic;
		if (null != downloadURL)
		{
			foreach (string key in downloadURL.Keys)
			{
				DownloadFileInfo remoteFileInfo;
				if (_remoteFileHash.TryGetValue(key, out remoteFileInfo))
				{
					totalLength += remoteFileInfo.length;
				}
			}
		}
		return totalLength;
	}

	/// <summary>
	/// Chooses between the info file cached in persistent data and the one shipped in
	/// StreamingAssets. If the package version value is higher, the downloaded folder and the
	/// cached info are deleted, so the packaged content is used from a clean state.
	/// </summary>
	IEnumerator LoadLocalDownloadInfo(Action completeHandle)
	{
		string infoCachePath = GetLocalInformationFilePath ();
		string infoPackagePath = Util.GetStreamingAssetsFilePath ("information");
		SetUpdateStat(UpdateStat.kParsingConfigs);
		
		int tempCacheVersion = 0;
		int tempPackageVersion = 0;
		string tempCacheVersionStr = string.Empty;
		string tempPackageVersionStr = string.Empty;
		Dictionary<string,string> tempCacheFileHash = new Dictionary<string, string>();
		Dictionary<string,string> tempPackageFileHash = new Dictionary<string, string>();
		
		ParseCacheInfoFile (infoCachePath, ref tempCacheFileHash, ref tempCacheVersionStr, ref tempCacheVersion);
		
		yield return Loom.Instance.StartCoroutine(
			ParsePackageInfoFile(infoPackagePath, (packageFileHash,packageVersionStr,packageVersion)=>{
				tempPackageFileHash = packageFileHash;
				tempPackageVersionStr = packageVersionStr;
				tempPackageVersion = packageVersion;
			}));
		
		// A missing or unreadable cache leaves tempCacheVersion at 0, so the package wins whenever
		// its version value is above 0. On a tie, the cache is kept.
		if (tempPackageVersion > tempCacheVersion) 
		{
			_localversion = tempPackageVersionStr;
			_localFileHash = tempPackageFileHash;
			string directoryPath=Util.GetDownloadedFilePath (string.Empty);
			if (Directory.Exists (directoryPath)) {
				Directory.Delete (directoryPath, true);
			}
			if (File.Exists (infoCachePath)) {
				File.Delete (infoCachePath);
			}
		} 
		else 
		{
			_localversion = tempCacheVersionStr;
			_localFileHash = tempCacheFileHash;
		}

		if (null != completeHandle) {
			completeHandle ();
		}
		SetUpdateStat(UpdateStat.kSuspend);
		yield return null;
	}
	
	/// <summary>
	/// Reads the plain UTF-8 JSON that SaveLocalDownloadInfo writes. Any exception is logged and
	/// leaves the ref outputs as they were, which includes entries already added before the
	/// failure.
	/// </summary>
	private void ParseCacheInfoFile(string infoCachePath,ref Dictionary<string,string> tempCacheFileHash,ref string tempCacheVersionStr,ref int tempCacheVersion)
	{
		FileStream infoCacheStream = null;
		try
		{
			if (Directory.Exists (Path.GetDirectoryName (infoCachePath)) && File.Exists(infoCachePath))
			{
				infoCacheStream = File.OpenRead(infoCachePath);
				byte[] buffer = new byte[infoCacheStream.Length];
				// Assumes one Read fills the buffer; an empty file skips parsing and leaves the
				// version at 0.
				if (infoCacheStream.Read(buffer, 0, (int)infoCacheStream.Length) > 0)
				{
					JsonData infoNode = JsonMapper.ToObject (System.Text.Encoding.UTF8.GetString (buffer));
					if (null != infoNode) 
					{
						JsonData fileListNode=infoNode["file_list"];
						for ( int i=0;i<fileListNode.Count;i++)
						{
							tempCacheFileHash.Add(fileListNode[i]["path"].ToString(),fileListNode[i]["hash"].ToString());
						}
						tempCacheVersionStr = infoNode ["version"].ToString ();
						tempCacheVersion=Util.GetVersionValue(tempCacheVersionStr);
						DYLogger.Log ("cache version: "+tempCacheVersionStr);
					}
				}
			}
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogException(e); 
		}
		finally
		{
			if (null != infoCacheStream) 
			{
				infoCacheStream.Close();
			}
		}
	}
	
	/// <summary>
	/// The packaged info is compressed, unlike the cached one, so it is decompressed before
	/// parsing. On any failure, the callback still runs with an empty table and version 0.
	/// </summary>
	private IEnumerator ParsePackageInfoFile(string infoPackagePath ,Action<Dictionary<string,string>,string,int> parseCallback)
	{
		Dictionary<string,string> tempPackageFileHash = new Dictionary<string, string>();
		string tempPackageVersionStr = string.Empty;
		int tempPackageVersion = 0;
		
		bool loadPackageDone = false;
		JsonData tempPackageInfoNode=null;
		JsonData tempFileListNode =null;
		
		yield return Loom.Instance.StartCoroutine(Util.GetWWWFile (infoPackagePath, null, (WWW www) => 
		   {
			if (string.IsNullOrEmpty(www.error))
			{
				byte[] buffer=www.bytes;
				byte[] reByte=null;
				try 
				{
					reByte = Util.DecompressData (buffer,0,buffer.Length);
				} 
				catch (Exception e) 
				{
					UnityEngine.Debug.LogException (e);
				}
				
				if (null != reByte) 
				{
					tempPackageInfoNode = JsonMapper.ToObject (System.Text.Encoding.UTF8.GetString (reByte));
				}
				
				if (null != tempPackageInfoNode) 
				{
					tempFileListNode = tempPackageInfoNode ["file_list"];
					for (int i = 0; i < tempFileListNode.Count; i++) 
					{
						tempPackageFileHash.Add (tempFileListNode [i] ["path"].ToString (), tempFileListNode [i] ["hash"].ToString ());
					}
					// The package version is this fixed string rather than a value read from the
					// file.
					tempPackageVersionStr = "0.0.1";
					tempPackageVersion = Util.GetVersionValue (tempPackageVersionStr);
					DYLogger.Log ("package version: " + tempPackageVersionStr);
				}
			}
			else
			{
				DYLogger.LogErrorFormat ("Get Package File Error: {0}\nPackage path:{1}",www.error,infoPackagePath);
			}
			// Set in both branches so the wait loop below always ends once the request callback
			// has run.
			loadPackageDone = true;
		}));
		
		while (!loadPackageDone) 
		{
			yield return null;
		}
		
		if (null != parseCallback) 
		{
			parseCallback(tempPackageFileHash,tempPackageVersionStr,tempPackageVersion);
		}
		
	}

	/// <summary>
	/// The whole response body is taken as the version string. A failed request returns false and
	/// leaves the status at kParsingConfigs.
	/// </summary>
	private bool LoadRemoteVersionInfo()
	{
		string url = GetRemoteVersionFileURL ();
		SetUpdateStat(UpdateStat.kParsingConfigs);
		try
		{
			DYLogger.Log ("LoadRemoteVersionInfo " + url);

			HttpWebResponse httpResponse = Util.CreateGetHttpResponse (url,0,0);
			Stream resultStream = httpResponse.GetResponseStream ();
			
			StreamReader streamReader=new StreamReader(resultStream);
			_remoteVersion = streamReader.ReadToEnd ();
			DYLogger.Log ("get remote version=" + _remoteVersion);
		}
		catch (Exception e)
		{
			DYLogger.LogError ("LoadRemoteVersionInfo fail\n" + e);
			return false;
		}
		SetUpdateStat(UpdateStat.kSuspend);
		return true;
	}

	/// <summary>
	/// Streams the response in 1 KB chunks, decompresses it, and fills _remoteFileHash. It also
	/// overwrites _remoteVersion with the information file's own version field. An empty body
	/// returns true with no entries.
	/// </summary>
	private bool LoadRemoteDownloadInfo()
	{
		string url = GetRemoteInformationFileURL ();
		SetUpdateStat(UpdateStat.kParsingConfigs);
		try
		{
			DYLogger.Log ("LoadRemoteDownloadInfo " + url);
			HttpWebResponse httpResponse = Util.CreateGetHttpResponse (url,0,0);
			Stream resultStream = httpResponse.GetResponseStream ();

			byte[] data = new byte[1024];
			var bytes = ByteBuffer.Create();
			int count = 0;
			while ((count = resultStream.Read(data, 0, data.Length)) > 0)
			{
				bytes.WriteBytes(data, 0, count);
			}
			
			byte[] resultBytes = bytes.ToBytes();
			if (resultBytes.Length>0)
			{
				byte[] reByte = Util.DecompressData (resultBytes,0,resultBytes.Length);
				JsonData rootNode = JsonMapper.ToObject (System.Text.Encoding.UTF8.GetString (reByte));

				_remoteVersion=(string)rootNode["version"];
				JsonData fileListNode=rootNode["file_list"];
				for (int i=0;i<fileListNode.Count;i++)
				{
					DownloadFileInfo info = new DownloadFileInfo();
					info.hash = (string) fileListNode[i]["hash"];
					info.length = (int) fileListNode[i]["length"];
					info.path = (string) fileListNode[i]["path"];
					info.skippable = (bool) fileListNode[i]["skippable"];
					info.version = (string) fileListNode[i]["bundle_version"];
					string key = info.path;
					// Entries that would resolve outside the download folder are dropped, so later
					// path building and deletes stay inside it.
					if (!IsUnderDownloadFolder(key))
					{
						DYLogger.LogError ("LoadRemoteDownloadInfo skip invalid path: " + key);
						continue;
					}
					// A repeated path throws here, and the catch turns the whole load into a false
					// result.
					_remoteFileHash.Add(key ,info);
				}
			}
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogException(e); 
			return false;
		}
		
		SetUpdateStat(UpdateStat.kSuspend);
		return true;
	}
	
	/// <summary>
	/// A file is queued when it is not skippable, its bundle_version is not older than the local
	/// version, and its local hash is missing or different. For example, with local version value
	/// 5, a bundle at 4 is skipped; a bundle at 5 whose hash differs is queued.
	/// </summary>
	private Dictionary<string, string> GenerateDownloadURL()
	{
		Dictionary<string, string> downloadDic = new Dictionary<string, string> ();
		int localversionValue = Util.GetVersionValue (_localversion);
		int versionValue = Util.GetVersionValue (_remoteVersion);
		DYLogger.Log ("local version: " + localversionValue + " remote version: " + versionValue);

		if (localversionValue > versionValue)
		{
			DYLogger.LogErrorFormat("This should be a warning!That local's version({0}) is greater then remote's({1})?!\nso now skip the bundle check",_localversion,_remoteVersion);
			return downloadDic;
		}

		foreach (string path in _remoteFileHash.Keys) 
		{
			DownloadFileInfo currentFileInfo = _remoteFileHash[path];
			if (currentFileInfo.skippable) 
			{
				continue;
			}
			
			if (Util.GetVersionValue(currentFileInfo.version)<localversionValue)
			{
				continue;
			}
			
			if (!_localFileHash.ContainsKey (path)) 
			{
				downloadDic.Add (path, GetURLForFile (path, _remoteVersion));
			} 
			else if (_localFileHash[path] != currentFileInfo.hash) 
			{
				downloadDic.Add (path, GetURLForFile (path, _remoteVersion));
			}
		}
		return downloadDic;
	}
	
	/// <summary>
	/// With no list given, it removes local files whose hash differs from the remote one; files
	/// that exist only locally are kept. Progress reports j/totalCount, so 4 files report 0, 0.25,
	/// 0.5 and 0.75 but never 1.
	/// </summary>
	private void ClearUnsedCacheFile(Action<float> processHandle=null,List<string> needRemoveFileList=null)
	{
		if (null == needRemoveFileList) 
		{
			needRemoveFileList=new List<string>();
			foreach (string key in _localFileHash.Keys) 
			{
				if (!_remoteFileHash.ContainsKey (key)) 
				{
					continue;
				} 
				else if (_localFileHash [key] != _remoteFileHash [key].hash) 
				{
					needRemoveFileList.Add (key);
				}
			}
		}
		
		int totalCount=needRemoveFileList.Count;
		for (int i=0;i<totalCount;i++)
		{
			string filePath=Util.GetDownloadedFilePath(needRemoveFileList[i]);
			if (File.Exists(filePath))
			{
				File.Delete(filePath);
			}
			int j=i;
			Loom.QueueOnMainThread (()=>{
				if (null!= processHandle)
				{
					processHandle((float)j/(float)totalCount);
				}
			});
		}
	}
	
	/// <summary>
	/// Resumes a partial file or starts a new one, then reads the response asynchronously in 1 KB
	/// blocks, appending each block and reporting its size. completeHandle runs once on end of
	/// stream, on error, or right away when the file already has the expected length.
	/// </summary>
	private void DownloadRemoteFile(string url,string path ,Action<int> processHandle,Action completeHandle,int remoteFileLength)
	{
		string filePath=Util.GetDownloadedFilePath(path);
		int length=0;
		FileStream stream;
		if (File.Exists(filePath))
		{
			stream= File.OpenWrite(filePath);
			length=(int)stream.Length;
			DYLogger.LogFormat("Download>>>File({0}) exist\n downLoad length={1} ",filePath,length);
			// A file of the right size is handed on without downloading; its content is judged
			// later by the hash check in DoUpdateResourceCompleteOne.
			if (length==remoteFileLength)
			{
				stream.Close();
				if (null != completeHandle)
				{
					completeHandle();
				}
				return;
			}
			// OpenWrite starts at position 0, so seeking by the existing length moves to the end,
			// and new bytes are appended.
			stream.Seek(length,SeekOrigin.Current);
		}
		else {
			string dir = Path.GetDirectoryName (filePath);
			if (!Directory.Exists (dir)) {
				Directory.CreateDirectory (dir);

			}
			stream =new FileStream (filePath, FileMode.CreateNew);
			DYLogger.LogFormat("Download>>>Begin DownLoad File={0}",url);
		}

		byte[] bytes = new byte[1024];
		try 
		{
			// The bytes already on disk are passed as the third argument, alongside the URL.
			HttpWebResponse httpResponse = Util.CreateGetHttpResponse (url,0,length);
			Stream resultStream = httpResponse.GetResponseStream ();
			AsyncCallback readCallback = null;
			readCallback = (IAsyncResult result) => {

				int readLength = 0;
				try
				{
					readLength =resultStream.EndRead(result);
				}
				catch (Exception readException)
				{
					// A read that fails ends the file like the stream's end; its hash check then fails.
					UnityEngine.Debug.LogException(readException);
				}

				stream.Write(bytes,0,readLength);
				length+=readLength;
				if (readLength>0)
				{
					// The next read is issued before progress is reported, so the chain continues
					// even while the progress handler is running.
					resultStream.BeginRead(bytes,0,bytes.Length,readCallback,null);
					processHandle(readLength);
				}
				else
				{
					// A zero-length read means end of stream; the file is closed before the
					// callback so the hash check can reopen it.
					stream.Close();
					completeHandle();
				}
			};
			resultStream.BeginRead(bytes,0,bytes.Length,readCallback,null);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogException(e); 
			stream.Close();
			if (null != completeHandle)
			{
				completeHandle();
			}
		}
	}

	/// <summary>
	/// On success, extraction runs on the calling thread before the completion is queued, so
	/// listeners only see kCompleted after the zips are unpacked.
	/// </summary>
	private void DoUpdateResourceCallback(Action<bool> completeHanle,bool result)
	{
		if (result)
		{
			UncompressDownloadResource ();
		}
		
		Loom.QueueOnMainThread (() => {
			
			SetUpdateStat(UpdateStat.kCompleted);
			if (null != completeHanle) 
			{
				completeHanle (result);
			}
		});
	}

	private void DoUpdateResourceProcess(Action<float> processHandle,float process)
	{
		Loom.QueueOnMainThread (() => {
			
			if (null != processHandle) 
			{
				processHandle (process);
			}
		});
	}
	
	/// <summary>
	/// Checks the file at keyList[index] against its remote SHA1 and advances index when the file
	/// is accepted or retries are exhausted. A hash mismatch with budget left deletes the file and
	/// keeps index, so the caller downloads the same file again. It returns true once index reaches
	/// downloadFileCount.
	/// </summary>
	private bool DoUpdateResourceCompleteOne(ref int index,ref int completeLength,int downloadFileCount,List<string> keyList,Action<bool> completeHandle)
	{
		bool success = false;
		FileStream resultFileStream =null;
		try 
		{
			string fileRelativePath = keyList [index];
			string fileAbsolutePath = Util.GetDownloadedFilePath (fileRelativePath);
			
			resultFileStream = File.OpenRead (fileAbsolutePath);
			byte[] buffer = new byte[resultFileStream.Length];
			resultFileStream.Read (buffer, 0, buffer.Length);
			string resultHash = Util.SHA1HashString (buffer);
			success = (resultHash == _remoteFileHash [fileRelativePath].hash);
			if (success)
			{
				if (_localFileHash.ContainsKey (fileRelativePath))
				{
					_localFileHash[fileRelativePath]=_remoteFileHash[fileRelativePath].hash;
				}
				else
				{
					_localFileHash.Add(fileRelativePath,_remoteFileHash[fileRelativePath].hash);
				}
				
				// The info file is saved after every accepted file, so an interrupted run keeps
				// the hashes of files already verified.
				SaveLocalDownloadInfo();
				if (fileAbsolutePath.EndsWith(".zip"))
				{
					_cachedZipFileList.Add(fileAbsolutePath);
				}
				DYLogger.Log("Download>>>success one : "+keyList[index]);
				index++ ;
			}
			else if (kDownloadErrorTryCount-- > 0)
			{
				DYLogger.LogWarningFormat("Download>>unsuccess : {0}\ndownloaded hash:{1}\nremote hash:{2}\ntry again now",fileRelativePath,resultHash,_remoteFileHash [fileRelativePath].hash);
				if (File.Exists(fileAbsolutePath))
				{
					File.Delete(fileAbsolutePath);
				}
				// The bytes of the rejected file are removed from the progress count so the
				// redownload is not counted twice.
				completeLength-=buffer.Length;
			}
			else
			{
				_updateResourceAllSucceed=false;
				DYLogger.LogError("Download>>unsuccess : "+keyList[index]+"\n need downLoad again!!");
				index++;
			}
		} 
		catch (Exception e) 
		{
			UnityEngine.Debug.LogException(e);
		}
		finally
		{
			if (null != resultFileStream) 
			{
				resultFileStream.Close();
			}
		}
		if (index == downloadFileCount)
		{
			// Raising the local version only after the last file means an interrupted run keeps
			// the old version and compares again next time.
			_localversion=_remoteVersion;
			SaveLocalDownloadInfo ();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Files are processed strictly one after another. completeCallback checks the finished file
	/// and then either reports the end or starts the next download with itself as the completion.
	/// Progress is completeLength over totalLength, and completeLength starts with the bytes
	/// already on disk.
	/// </summary>
	private void DoUpdateResource(Dictionary<string,string> downloadURL,Action<int> startHandle,Action<float> processHandle,Action<bool> completeHandle)
	{
		SetUpdateStat (UpdateStat.kDownloading);
		_updateResourceAllSucceed = true;
		int totalLength = 0;
		int completeLength = 0;
		List<string> keyList=new List<string>();
		DYLogger.Log ("Download file List Start>>>=====================================");
		foreach (string key in downloadURL.Keys) 
		{
			string filePath=Util.GetDownloadedFilePath(key);
			keyList.Add(key);
			totalLength+=_remoteFileHash[key].length;
			if (File.Exists(filePath))
			{
				FileInfo fileInfo=new FileInfo(filePath);
				// Partial files count as progress from the start; for example, 500 bytes already
				// held of a 4000-byte total begins at 0.125.
				completeLength+=(int)fileInfo.Length;
			}
			DYLogger.Log("File: "+key+"\n"+downloadURL[key]);
		}
		DYLogger.Log ("Download file List End>>>=====================================");
		
		int index = 0;

		Action completeCallback=null;
		Action<int> processCallback = null;
		int downloadFileCount = downloadURL.Count;
		Loom.QueueOnMainThread (() => {
			
			if (null != startHandle) 
			{
				startHandle (totalLength);
			}
		});

		processCallback = (length) => 
		{
			completeLength += length;
			DoUpdateResourceProcess (processHandle, (float)completeLength / (float)totalLength);
		};
		
		// Declared before assignment so the lambda can pass itself to DownloadRemoteFile for the
		// next file.
		completeCallback = () => 
		{
			bool isDone = DoUpdateResourceCompleteOne (ref index, ref completeLength, downloadFileCount, keyList, completeHandle);
			if (isDone)
			{
				DoUpdateResourceCallback(completeHandle,_updateResourceAllSucceed);
			}
			else
			{
				DownloadRemoteFile(downloadURL[keyList[index]],keyList[index], processCallback, completeCallback, _remoteFileHash [keyList [index]].length);
			}
		};
		
		// keyList is non-empty here, because InitDownloadInfo returns early when no file needs
		// downloading.
		DownloadRemoteFile(downloadURL[keyList[index]],keyList[index], processCallback, completeCallback, _remoteFileHash [keyList [index]].length);
	}
	
	/// <summary>
	/// Cached zips extract into the download root. Then every .zip left anywhere under the root
	/// extracts into its own folder. Each archive is deleted after extraction, so a later pass does
	/// not unpack it again.
	/// </summary>
	private void UncompressDownloadResource()
	{
		SetUpdateStat(UpdateStat.kUncpmpressing);
		DYLogger.Log ("--------UncompressDownloadResource begin");
		string directoryPath=Util.GetDownloadedFilePath(string.Empty);
		if (null != _cachedZipFileList) 
		{
			for (int i = 0; i < _cachedZipFileList.Count; i++) 
			{
				string zipPath = _cachedZipFileList [i];
				Util.Decompress (zipPath, directoryPath);
				File.Delete (zipPath);
				DYLogger.Log ("ExtractZip(cached) " + zipPath);
			}
		}
		
		if (!Directory.Exists (directoryPath))
		{
			return;
		}
		
		DirectoryInfo root = new DirectoryInfo (directoryPath);
		
		FileInfo[] files = root.GetFiles ("*", SearchOption.AllDirectories);

		for (int i = 0; i < files.Length; i++) {
			string sourcePath = files [i].FullName;
			if (files [i].Extension.EndsWith (".zip")) {
				Util.Decompress (sourcePath, files [i].Directory.FullName);
				File.Delete (sourcePath);
				DYLogger.Log ("ExtractZip " + sourcePath);
			}
		}
		DYLogger.Log ("--------UncompressDownloadResource end");
		SetUpdateStat (UpdateStat.kSuspend);
	}
	
	/// <summary>
	/// Rewrites the whole file each time, deleting it first because CreateNew fails on an existing
	/// file. The layout matches ParseCacheInfoFile: a version field and a file_list of path and
	/// hash pairs.
	/// </summary>
	private void SaveLocalDownloadInfo()
	{
		string infoCachePath = GetLocalInformationFilePath ();
		FileStream infoCacheStream = null;
		try
		{
			if (!Directory.Exists(Path.GetDirectoryName(infoCachePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(infoCachePath));
			}
			
			if (File.Exists(infoCachePath))
			{
				File.Delete(infoCachePath);
			}
			
			JsonData rootNode = new JsonData ();
			rootNode ["version"] = _localversion;

			JsonData fileListNode = new JsonData ();
			foreach (string key in _localFileHash.Keys)
			{
				JsonData item = new JsonData();
				item["path"]=key;
				item ["hash"]=_localFileHash[key];
				fileListNode.Add(item);
			}
			rootNode ["file_list"] = fileListNode;
			// The stream is also closed in finally; this first close covers the success path.
			infoCacheStream = new FileStream(infoCachePath, FileMode.CreateNew);
			byte[] buffer = System.Text.Encoding.UTF8.GetBytes(rootNode.ToJson());
			infoCacheStream.Write(buffer,0,buffer.Length);
			infoCacheStream.Close();
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogException(e); 
			UnityEngine.Debug.LogError("SaveLocalDownloadInfo at "+infoCachePath);
		}
		finally
		{
			if (null != infoCacheStream) 
			{
				infoCacheStream.Close();
			}
		}
	}

	private string GetRemoteInformationFileURL()
	{
		return string.Format ("{0}/{1}/{2}/{3}", Const.kRemoteResInfoFileUrl, Const.kChannelName.ToLower(), Util.GetPlatformString().ToLower(), "information");
	}
	
	private string GetRemoteVersionFileURL()
	{
		return string.Format ("{0}/{1}/{2}/{3}", Const.kRemoteResInfoFileUrl, Const.kChannelName.ToLower(), Util.GetPlatformString().ToLower(), "version");
	}
	
	private string GetLocalInformationFilePath()
	{
		return string.Format ("{0}/{1}/{2}", _persistentDataPath, Util.GetPlatformString(), "information");
	}
	
	/// <summary>
	/// Builds the base URL, channel, platform, an optional version folder, then the relative path,
	/// with a timestamp query appended. For example, version 1.2 and path a/b.bundle give
	/// .../1.2/a/b.bundle followed by ? and the timestamp.
	/// </summary>
	private string GetURLForFile(string relativePath, string versionValue)
	{
		if (!string.IsNullOrEmpty (versionValue)) 
		{
			versionValue+="/";
		}
		else
		{
			versionValue=string.Empty;
		}
		return string.Format("{0}/{1}/{2}/{3}{4}?{5}", Const.kRemoteResUrl,Const.kChannelName.ToLower(),Util.GetPlatformString().ToLower() ,versionValue,relativePath,Util.GetLoclUnixTimeStamp());
	}
	
	private string GetURLForFile(string relativePath)
	{
		return GetURLForFile (relativePath, string.Empty);
	}
	
	/// <summary>
	/// Resolves both the root and the candidate to full paths and requires a prefix match that ends
	/// in a separator. For example, ../x resolves above the root and fails, and a sibling folder
	/// such as root2 does not match root. Any path error counts as outside.
	/// </summary>
	private bool IsUnderDownloadFolder(string relativePath)
	{
		if (string.IsNullOrEmpty(relativePath))
		{
			return false;
		}
		try
		{
			string root = Util.GetDownloadedFilePath(string.Empty);
			string basePath = Path.GetFullPath(string.IsNullOrEmpty(root) ? "." : root).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(Util.GetDownloadedFilePath(relativePath));
			return fullPath.StartsWith(basePath, StringComparison.Ordinal);
		}
		catch (Exception)
		{
			return false;
		}
	}
	
	private void SetUpdateStat(UpdateStat stat)
	{
		if (_curUpdateStat != stat) 
		{
			_curUpdateStat=stat;
		}
	}
}
