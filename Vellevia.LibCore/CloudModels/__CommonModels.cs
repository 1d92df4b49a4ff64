using System;

namespace Vellevia.LibCore.CloudModels
{
    /// <summary>
    /// Plain data record for server connection settings; no checks on the values are made here.
    /// </summary>
    public class DbMessage
    {
        public string ServerIP
        {
            get; set;
        }
        public string ServerName
        {
            get; set;
        }
        public string ServerPwd
        {
            get; set;
        }
        public bool ServerWindows
        {
            get; set;
        }
    }

    /// <summary>
    /// 删除信息
    /// </summary>
    public class DelMessage
    {
        /// <summary>
        /// 路径
        /// </summary>
        public string FileName
        {
            get; set;
        }
    }

    /// <summary>
    /// Size and time are kept as strings, so no number or date format is checked or parsed here.
    /// </summary>
    public class FileMessage
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件全名
        /// </summary>
        public string FileNameAll { get; set; }
        /// <summary>
        /// 大小
        /// </summary>
        public string FileSize { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string FileTime { get; set; }
        /// <summary>
        /// 文件
        /// </summary>
        public string FileUrl { get; set; }
        /// <summary>
        /// 封面
        /// </summary>
        public string ThumbnailUrl { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string FileType { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string FileSpecification { get; set; }
        /// <summary>
        /// 对象ID
        /// </summary>
        public string FileModuleID { get; set; }
    }

    /// <summary>
    /// 故障管理信息
    /// </summary>
    public class FaultRecord
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId
        {
            get; set;
        }

        /// <summary>
        /// 计算机类型
        /// </summary>
        public TerminalType TerminalType
        {
            get; set;
        }

        /// <summary>
        /// 故障类型
        /// 设备不能正常开机,设备不能重复连接蓝牙,打印不出来,打印卡顿,其它
        /// </summary>
        public FaultType Type
        {
            get; set;
        }

        /// <summary>
        /// 故障描述
        /// </summary>
        public string Content
        {
            get; set;
        }

        /// <summary>
        /// 是否处理，暂时保留字段
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 创建时间,添加记录时后台数据库根据操作数据时间自动赋值
        /// </summary>
        public string CreateTime
        {
            // Kept as a string, so the date format is whatever the source supplied.
            get; set;
        }
    }
}
