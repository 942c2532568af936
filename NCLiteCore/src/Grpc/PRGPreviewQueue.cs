using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Garrolor.Software.NCGage.HelperLib;
using Garrolor.MTM.V1;
using System.Drawing;

namespace NCLiteCore.Grpc
{
  #region PRGPreviewReceiveArgs
  /// <summary>
  ///  PRGPreview Receive Args
  /// </summary>
  public class PRGPreviewReceiveArgs : EventArgs
  {
    /// <summary>
    /// Prg file name
    /// </summary>
    public string PrgName { get; private set; }
    /// <summary>
    /// Prg image data
    /// </summary>
    public Byte[] Data { get; private set; }
    /// <summary>
    /// prg -> Image Format  ImageType 
    /// </summary>
    public ImageTypes Type { get; private set; }
    /// <summary>
    /// prg -> Image  file path
    /// </summary>
    public string ImageFile { get; private set; }
    /// <summary>
    ///  PRGPreview Receive Args
    /// </summary>
    /// <param name="name"></param>
    /// <param name="data"></param>
    /// <param name="type"></param>
    /// <param name="imageFile"></param>
    public PRGPreviewReceiveArgs(string name, Byte[] data, ImageTypes type, string imageFile)
    {
      this.PrgName = name;
      this.Data = data;
      this.Type = type;
      this.ImageFile = imageFile;
    }
  }
  #endregion 
  #region FileReceiveArgs
  /// <summary>
  /// Receive Args
  /// </summary>
  public class FileReceiveArgs : EventArgs
  {
    /// <summary>
    ///  File Name
    /// </summary>
    public string FileName { get; private set; }

    /// <summary>
    ///  File Receive Args
    /// </summary>
    /// <param name="name"></param>
    public FileReceiveArgs(string name)
    {
      this.FileName = name;
    }
  }
  #endregion
  #region PrgPreview Entity
  /// <summary>
  ///  PRGPreview  Entity
  /// </summary>
  public class PrgPreviewEntity
  {
    /// <summary>
    /// Prg's  File Name
    /// </summary>
    public string PrgFileName { get; private set; }
    /// <summary>
    ///  Prg's  image type
    /// </summary>
    public ImageTypes ImageType { get; private set; }
    /// <summary>
    /// Image Data
    /// </summary>
    public List<byte> ImageData { get; set; }
    /// <summary>
    /// Prg's  entity 
    /// </summary>
    /// <param name="prgFileName"></param>
    /// <param name="imageType"></param>
    public PrgPreviewEntity(string prgFileName, ImageTypes imageType)
    {
      this.PrgFileName = prgFileName;
      this.ImageType = imageType;
      this.ImageData = null;
    }

  }
  #endregion
  #region PrgPreview Queue
  /// <summary>
  /// PRGPreview Queue
  /// </summary>
  public static class PrgPreviewQueue
  {
    /// <summary>
    ///  Pending By  Queue of  Prg Preview Entity
    /// </summary>
    static readonly Queue<PrgPreviewEntity> m_pendingQueue = new Queue<PrgPreviewEntity>();
    /// <summary>
    /// Working By Queue of  Prg Preview Entity
    /// </summary>
    static readonly Dictionary<string, PrgPreviewEntity> m_workingQueue = new Dictionary<string, PrgPreviewEntity>();
    /// <summary>
    /// Sync
    /// </summary>
    static readonly object m_sync = new object();

    #region Event SET
    /// <summary>
    ///  Event Of PDF Receive 
    /// </summary>
    public static EventHandler<FileReceiveArgs> PDFReceive = null;
    /// <summary>
    /// PRGPreview Receive Event
    /// </summary>
    public static EventHandler<PRGPreviewReceiveArgs> PRGPreviewReceive = null;
    /// <summary>
    /// Program Name Receive Event
    /// </summary>
    public static EventHandler<FileReceiveArgs> ProgramNameReceive = null;
    #endregion
    #region Method
    /// <summary>
    /// Direcory SERVER_ROOT_DIR PATH
    /// </summary>
    public const string SERVER_ROOT_DIR = @"d:\MTMServerDemo";
    /// <summary>
    /// Directory SERVER_PRGPREVIEW_DIR PATH
    /// </summary>
    public const string SERVER_PRGPREVIEW_DIR = @"d:\MTMServerDemo\PRGPreview";
    /// <summary>
    /// Dispatch PRGPreviewReceiveEvent
    /// </summary>
    /// <param name="name"></param>
    /// <param name="data"></param>
    /// <param name="type"></param>
    /// <param name="ImageFile"></param>
    private static void DispatchPRGPreviewReceiveEvent(string name, Byte[] data, ImageTypes type, string ImageFile)
    {
      // Handlers run synchronously on the caller's thread, with a null sender.
      if (PRGPreviewReceive != null)
      {
        PRGPreviewReceiveArgs myargs = new PRGPreviewReceiveArgs(name, data, type, ImageFile);
        PRGPreviewReceive(null, myargs);
      }
    }
    /// <summary>
    ///  Dispatch PDFReceiveEvent
    /// </summary>
    /// <param name="name"></param>
    public static void DispatchPDFReceiveEvent(string name)
    {
      if (PDFReceive != null)
      {
        FileReceiveArgs myargs = new FileReceiveArgs(name);
        PDFReceive(null, myargs);
      }
    }
    /// <summary>
    /// Dispatch Program Name Receive
    /// </summary>
    /// <param name="name"></param>
    public static void DispatchProgramNameReceive(string name)
    {
      if (ProgramNameReceive != null)
      {
        ProgramNameReceive(null, new FileReceiveArgs(name));
      }
    }
    /// <summary>
    /// Add Prg File for PrgPreviewEntity
    /// </summary>
    /// <param name="entity"></param>
    public static void AddPrgFile(PrgPreviewEntity entity)
    {
      // The same lock guards the pending queue and the working map in every method.
      lock (m_sync)
      {
        m_pendingQueue.Enqueue(entity);
      }
    }
    /// <summary>
    ///  Get Prg File With ImageTye
    /// </summary>
    /// <param name="prgFileName"></param>
    /// <param name="imageType"></param>
    /// <returns></returns>
    public static bool GetPrgFile(out string prgFileName, out ImageTypes imageType)
    {
      // The outputs are set before the lock so they hold defined values on every false return.
      prgFileName = string.Empty;
      imageType = default(ImageTypes);

      lock (m_sync)
      {
        // An empty queue returns false without blocking.
        if (m_pendingQueue.Count < 1) return false;

        PrgPreviewEntity prgPreviewEntity = m_pendingQueue.Dequeue();

        // A null entry is dropped from the queue rather than put back.
        if (prgPreviewEntity == null) return false;

        // A name that is still being received goes back to the tail and false is returned, so the
        // same name is never in the working map twice. The caller gets false even if other entries
        // are still waiting.
        if (m_workingQueue.ContainsKey(prgPreviewEntity.PrgFileName))
        {
          m_pendingQueue.Enqueue(prgPreviewEntity);
          return false;
        }
        // Add throws on a duplicate key, which the check above prevents.
        m_workingQueue.Add(prgPreviewEntity.PrgFileName, prgPreviewEntity);

        prgFileName = prgPreviewEntity.PrgFileName;
        imageType = prgPreviewEntity.ImageType;

        return true;
      }
    }
    /// <summary>
    /// Save Image Data  For Prg's Name, With EOF flag 
    /// </summary>
    /// <param name="prgFileName"></param>
    /// <param name="imgType"></param>
    /// <param name="imgBlockData"></param>
    /// <param name="isEOF"></param>
    /// <returns></returns>
    public static bool SaveImageData(string prgFileName, ImageTypes imgType, byte[] imgBlockData, bool isEOF)
    {
      PrgPreviewEntity entity = null;

      lock (m_sync)
      {
        // Blocks for a name not handed out by GetPrgFile, or already finished, are rejected.
        if (!m_workingQueue.ContainsKey(prgFileName)) return false;
        entity = m_workingQueue[prgFileName];
        if (entity == null)
        {
          m_workingQueue.Remove(prgFileName);
          return false;
        }
        // The buffer is created on the first block.
        if (entity.ImageData == null)
          entity.ImageData = new List<byte>();

        // A null or empty block is accepted, so the final EOF call may carry no data.
        if (imgBlockData != null && imgBlockData.Length > 0)
          entity.ImageData.AddRange(imgBlockData);

        // The entry is removed inside the lock so a later GetPrgFile for the same name can hand it
        // out again.
        if (isEOF)
          m_workingQueue.Remove(prgFileName);
      }

      // The event is raised outside the lock so slow handlers do not block other callers. The
      // entry has already left the map, so nothing else can append to it.
      if (isEOF)
      {
        ImageFormat imgFormat;
        string imgName;
        // Without MD5 the image name comes from the program name: "part1.prg" with JPEG becomes
        // "d:\MTMServerDemo\PRGPreview\part1.jpg".
        GetImageFormatAndFileName(entity.PrgFileName, entity.ImageType, out imgFormat, out imgName, false);
        DispatchPRGPreviewReceiveEvent(entity.PrgFileName, entity.ImageData.ToArray(), entity.ImageType, imgName);
      }
      return true;
    }
    /// <summary>
    /// Get Image Format And File Name for a Prg file
    /// </summary>
    private static void GetImageFormatAndFileName(string prgFileName, ImageTypes imgType,
   out ImageFormat imgFormat, out string imgFileName,
   bool imgFileNameUseMD5)
    {
      if (imgFileNameUseMD5)
        imgFileName = Path.Combine(SERVER_PRGPREVIEW_DIR, MiscUtil.GetMD5(prgFileName, Encoding.UTF8));
      else
        imgFileName = Path.Combine(SERVER_PRGPREVIEW_DIR, Path.GetFileNameWithoutExtension(prgFileName));

      // Any type other than Bitmap or JPEG is written as PNG.
      if (imgType == ImageTypes.Bmp)
      {
        imgFileName += ".bmp";
        imgFormat = ImageFormat.Bmp;
      }
      else if (imgType == ImageTypes.Jpeg)
      {
        imgFileName += ".jpg";
        imgFormat = ImageFormat.Jpeg;
      }
      else
      {
        imgFileName += ".png";
        imgFormat = ImageFormat.Png;
      }
    }
    #endregion
  }
  #endregion
}
