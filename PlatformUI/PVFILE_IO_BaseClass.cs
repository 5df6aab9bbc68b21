/*
 * Records byte arrays as packets in capture files and reads them back. One of the three write
 * initialisers creates the folder if needed, opens a new file and wraps it in a writer.
 * Write_FIFO_DATA then appends each array as one packet. InitFIFO_Read_FILE_Stream opens an
 * existing file for Read_FIFO_DATA. All openers share the fs field, which CloseFile closes. Errors
 * are printed to the console or swallowed.
 */
using System;
using System.IO;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public class PVFILE_IO_BaseClass
    { 
        /// <summary>
        /// Set by whichever write initialiser ran last; if none succeeded, Write_FIFO_DATA's null
        /// access is caught and nothing is written.
        /// </summary>
        PacketCaptureWriter fifo_write = null;  //  write FIFO DATA floder
        PacketCaptureReader fifo_read = null;   //  read FIFO DATA floder
        /// <summary>
        /// Each Init call replaces this stream, so CloseFile closes only the most recently opened
        /// file.
        /// </summary>
        FileStream fs = null;

        public void InitFIFO_Write_FILE_Stream(string fileName)
        {
            try
            {
                // For fileName "run1" this gives "<current directory>\PV_TEST_Data\run1.cap".
                string file = string.Format("{0}\\PV_TEST_Data\\{1}.cap", 
                                                            Environment.CurrentDirectory, 
                                                            fileName);
                ExitOrCreate(string.Format("{0}\\PV_TEST_Data", Environment.CurrentDirectory));
                // FileMode.Create overwrites an existing file with the same name.
                fs = new FileStream(file, FileMode.Create);
                fifo_write = new PacketCaptureWriter(fs, LinkLayerType.User0);
            }
            catch (Exception error)
            {
                Console.WriteLine(error.Message);
            }
        }

        /// <summary>
        /// 主界面的测试数据记录：保存目录下按设备号分文件夹，文件名
        /// TestData&lt;yyyy-MM-dd-HHmmss&gt;_SD&lt;采样周期ms&gt;.cap
        /// </summary>
        public void InitFIFO_Write_FILE_Stream(string savePath, int deviceNumber, int periodMs)
        {
            try
            {
                string dir = Path.Combine(savePath, deviceNumber.ToString());
                ExitOrCreate(dir);
                // For deviceNumber 3 and periodMs 100 this gives
                // savePath\3\TestData<timestamp>_SD100.cap. The timestamp has one-second
                // resolution, so two calls within the same second reuse the name and overwrite the
                // file.
                fs = new FileStream(Path.Combine(dir, string.Format("TestData{0}_SD{1}.cap", DateTime.Now.ToString("yyyy-MM-dd-HHmmss"), periodMs)), FileMode.Create);
                fifo_write = new PacketCaptureWriter(fs, LinkLayerType.User0);
            }
            catch (Exception error)
            {
                Console.WriteLine(error.Message);
            }
        }

        public void InitIRR_Write_FILE_Stream(string fileName)
        {
            try
            {
                // Same packet format as the capture files, but stored under PV_IRTP with the
                // .ftdat extension.
                string file = string.Format("{0}\\PV_IRTP\\{1}.ftdat", Environment.CurrentDirectory,
                                                                                           fileName);
                ExitOrCreate(string.Format("{0}\\PV_IRTP", Environment.CurrentDirectory));
                fs = new FileStream(file, FileMode.Create); 
                fifo_write = new PacketCaptureWriter(fs, LinkLayerType.User0);
            }
            catch (Exception error)
            {
                Console.WriteLine(error.Message);
            }
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders.
        /// </summary>
        static void ExitOrCreate(string Path)
        {
            if (!Directory.Exists(Path))
            {
                Directory.CreateDirectory(Path);
            }
        }

        public void Write_FIFO_DATA(byte[] fifoData)
        {
            try
            {
                PacketCapture packet = new PacketCapture(fifoData);
                fifo_write.Write(packet);
                // Flushing after every packet puts each record on disk even if CloseFile is never
                // called.
                fifo_write.Flush();
            }
            catch
            { }
        }

        public bool InitFIFO_Read_FILE_Stream(string fileName)
        {
            try
            {
                // fileName is used as a full path here, unlike the write initialisers; a missing
                // file makes this return false.
                fs = new FileStream(fileName, FileMode.Open); 
                fifo_read = new PacketCaptureReader(fs);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public byte[] Read_FIFO_DATA()
        {
            try
            {
                byte[] buf = new byte[12];
                PacketCapture pca = new PacketCapture(buf);
                pca = fifo_read.Read();
                // The reader returns null when no packets remain, so callers loop until null.
                if (pca == null)
                    return null;

                return pca.Packet.Array;
            }
            catch
            {
                return null;
            }
        }

        public void CloseFile()
        {
            try
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            catch
            { }
        }
    }
}
