using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Rfid
{
    /// <summary>
    /// Native entry points of the DL880.dll reader/writer module. The bare DLL name is resolved by
    /// the normal Windows DLL search, so the library must be findable there, for example beside the
    /// executable.
    /// </summary>
    class RWDev
    {
        string pathDL880_dll = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\DL880.dll";

        /// Return: 0有卡，1连接命令发送成功,其他,请查询相应的错误码.
        [DllImport("DL880.dll")]
        public static extern int ModulePowerOn();

        /// Return: 0成功,1 连接命令发送成功,其他,请查询相应的错误码.
        [DllImport("DL880.dll")]
        public static extern int ModulePowerOff();

        /// Return: 0成功,1 串口打开失败,2 串口配置失败,3 串口状态配置失败,4 读取版本失败,5 读取设备支持协议失败,6 命令执行超时,7 串口未打开,8 配置端口不匹配(配置范围0-9999),其它:读写模块操作命令不成功
        [DllImport("DL880.dll")]
        public static extern int ConnectReader(ref byte address, byte fbaud, byte COM_TYPE);

        /// Return: 0成功,1 串口连接失败,2 未连接串口,8 配置端口不匹配(配置范围0-9999),其它:读写模块操作命令不成功
        /// free the COM.
        [DllImport("DL880.dll")]
        public static extern int DisConnectReader();

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        [DllImport("DL880.dll")]
        public static extern int Inventory_G2(ref byte address, byte QValue, byte Session, byte MaskMem,
            byte[] MaskAdr, byte MaskLen, byte[] MaskData, byte MaskFlag, byte AdrTID, byte LenTID,
            byte TIDFlag, byte Target, byte InAnt, byte Scantime, byte FastFlag, byte[] EPCAndID,
            ref byte Ant, ref int Totallen, ref int CardNum);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        //读取读写器信息,读取的范围：版本，工作的频段，功率
        [DllImport("DL880.dll")]
        public static extern int GetReaderInformation(ref byte address, byte[] VersionInfo, ref byte ReaderType,
           ref byte TrType, ref byte dmaxfre, ref byte dminfre, ref byte powerdBm, ref byte ScanTime, ref byte Ant,
           ref byte BeepEn, ref byte OutputRep, ref byte CheckAnt);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        /// Mem 0:RESERVED 1:EPC 2:TID 3:USER
        /// WordPtr 起始地址
        /// Num 字节长度
        [DllImport("DL880.dll")]
        public static extern int ReadData_G2(ref byte address, byte[] EPC, byte ENum, byte Mem,
            byte WordPtr, byte Num, byte[] Password, byte MaskMem, byte[] MaskAdr, byte MaskLen,
            byte[] MaskData, byte[] Data, ref int Errorcode);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        /// Writedata 写入内容
        /// ENum EPC字节长度
        [DllImport("DL880.dll")]
        public static extern int WriteData_G2(ref byte address, byte[] EPC, byte WNum, byte ENum,
            byte Mem, byte WordPtr, byte[] Writedata, byte[] Password, byte MaskMem, byte[] MaskAdr,
            byte MaskLen, byte[] MaskData, ref int Errorcode);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        /// 分批写数据，每批数据不得大于32字节
        [DllImport("DL880.dll")]
        public static extern int BlockWrite_G2(ref byte address, byte[] EPC, byte WNum, byte ENum,
            byte Mem, byte WordPtr, byte[] Writedata, byte[] Password, byte MaskMem, byte[] MaskAdr,
            byte MaskLen, byte[] MaskData, ref int Errorcode);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        //设置模块RF输出功率
        [DllImport("DL880.dll")]
        public static extern int SetRfPower(ref byte address, byte PowerDbm);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        //设置Inventory命令的扫描时间
        [DllImport("DL880.dll")]
        public static extern int SetInventoryScanTime(ref byte address, byte ScanTime);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        //设置工作频段
        [DllImport("DL880.dll")]
        public static extern int SetRegion(ref byte address, byte dmaxfre, byte dminfre);

        //设置读写器的波特率

        //参数列表	备注
        //addr	[INT16]	：	用于在多读写器通讯时指定读写器地址，用于指定读写器的地址，一个读写器只使用一个地址，取值范围为0-254，255为广播地址，在422总线下为了避免冲突，请勿使用255为地址，否则会引起所有设备冲突导致错误。
        //fbaud	[INT16]	：	波特率参数：[0:9600（默认值）；1:19200；2:38400;5:115200]
        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功

        [DllImport("DL880.dll")]
        public static extern int SetBaudRate(ref byte address, byte baud);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        //InventorySingle
        [DllImport("DL880.dll")]
        public static extern int InventorySingle_6B(ref byte address, ref byte ant, byte[] ID_6B);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        //读数据块,返回前8个字节为标签ID号+1个字节数据
        [DllImport("DL880.dll")]
        public static extern int ReadData_6B(ref byte Address, byte[] ID_6B, byte StartAddress, byte Num,
            byte[] Data, ref int Errorcode);

        /// Return: 0成功,1 串口未连接,2 超过指定命令范围,3密码不正确,4电子标签返回错误码,5 命令异常响应,6 命令数据长度错误,7MCU操作失败,8EEPROM读写操作失败
        //写标签内容
        [DllImport("DL880.dll")]
        public static extern int WriteData_6B(ref byte Address, byte[] ID_6B, byte StartAddress,
            byte[] Writedata, byte Writedatalen, ref byte writtenbyte, ref int Errorcode);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它:读写模块操作命令不成功
        /// 写标签的EPC号，在EPC号长度一致的情况下才可以写成功
        [DllImport("DL880.dll")]
        public static extern int WriteEPC_G2(ref byte Address, byte[] Password,
            byte[] WriteEPC, byte ENum, ref int errorcode);

        /// Return: 0 成功 1 串口未连接 2 超时未返回 3错误命令 252 命令参数错误 255天线安全检测失败 251 MCU操作失败 253读写EEPROM失败 3该标签对“EAS 配置与报警命令”不支持 10 报警器已经报警 其它 读写模块操作命令不成功
        /// EASConfigure_G2
        [DllImport("DL880.dll")]
        public static extern int EASConfigure_G2(ref byte Address, byte[] EPC, byte ENum,
            byte[] Password, byte EAS, byte MaskMem, byte[] MaskAdr, byte MaskLen,
            byte[] MaskData, ref int errorcode);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它 读写模块操作命令不成功
        /// EASAlarm_G2
        [DllImport("DL880.dll")]
        public static extern int EASAlarm_G2(ref byte Address, ref int errorcode);

        /// Return: 0成功,1 串口未连接,2 超时未返回,3错误命令,252 命令参数错误,255天线安全检测失败,251 MCU操作失败,253读写EEPROM失败 其它 读写模块操作命令不成功
        /// GetTMP_G2
        //读取电子标签的温度
        [DllImport("DL880.dll")]
        public static extern int GetTMP_G2(ref byte Address, byte[] EPC, byte ENum, byte WordPtr, byte WaitTime, byte[] Data, ref int errorcode);
    }
}
