/*
 * Declares enums that name licensed modules, product editions and several small status codes, plus
 * plain classes that XmlSerializer maps onto license-query XML. NBX is the top level of a
 * hasp_info document and holds any number of hasp entries (DQX) and license_manager entries (ABX).
 * Each DQX carries two attributes, many scalar child elements, a list of TQX features, an HQX
 * configuration and an MQX rehost block. JBX, XBX and FBX describe a feature with its concurrency
 * and license children, and LBX reads a hasp_info that holds one TQX feature. Every property is a
 * straight get/set over a private field, so nothing is validated or converted: counts, flags and
 * dates stay strings and callers must parse them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;


namespace VeldaVik
{
    /// <summary>
    /// Members take implicit values counting up from 0, so Null is 0 and is what an uninitialized
    /// LicModule field holds, and SHIELD_A is 7. Reordering or inserting members renumbers every
    /// member after them, which matters wherever a value is stored or cast as an int.
    /// </summary>
    public enum LicModule
    {
        Null, GSA, GSA_FD, XGSA_FD, XGSA_TD, NETS, SHIELD, SHIELD_A
    }
    public enum XGSLabVersion
    {
        /// <summary>
        /// Values run from Light2 = 0 through Professional3 = 12, and the appended names continue
        /// from Forest = 13 to full_edu = 25, with Xgl at 26. New members belong at the end so that
        /// existing numeric values stay put.
        /// </summary>
        Light2, Standard2, Professional2, Educational, ResearchM, Demo, ProfessionalM, LightM, StandardM,
        DemoM, Light3, Standard3, Professional3,
        // Names A/MainWindow.SaveAndRun, XGSLab/Controls/ProjectPanelControlEx.ParameterStudies use that match none above (own values).
        Forest, Junior, Senior, Profesional, Free, Free2, full, full_trial, full_academic, pro, std, pro_edu,
        full_edu,
        // panel6: the edition the project panel enables its Xgl plot buttons for (own value).
        Xgl
    }
}

namespace A
{
    /// <summary>
    /// License查询结果Key数据
    /// </summary>
    [XmlRoot(ElementName = "hasp")]
    public class DQX
    {

        /// <summary>
        /// Backing fields are marked DebuggerBrowsable Never, so the debugger shows each value
        /// once, under its public property, instead of twice. XmlSerializer maps only public
        /// members, so these private fields reach the XML only through their properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<TQX> O;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dq;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string AN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private HQX dr;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string NN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string XN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string FN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string JN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string EN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string CN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string UN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string RN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string VN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MQX ds;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string IN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string QN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string BN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string PN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string GN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ON;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ZN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string WN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string KN;

        /// <summary>
        /// 名称：List[TQX] Feature。
        /// </summary>
        [XmlElement(ElementName = "feature")]
        public List<TQX> Feature
        {
            // Each <feature> child of <hasp> becomes one entry here, because XmlElement on a List
            // maps repeated sibling elements with no wrapping element. A <hasp> with three
            // <feature> children yields Feature.Count == 3; with none present, callers should
            // allow for a null or empty list.
            get
            {
                return this.O;
            }
            set
            {
                this.O = value;
            }
        }
        /// <summary>
        /// 名称：ID。万能锁唯一编号，访问万能锁的唯一接口
        /// 在功能实现及类属性设计时，Id属性仅作为万能锁设备验证，只能作为读取参数验证是否是加密锁
        /// </summary>
        [XmlAttribute(AttributeName = "id")]
        public string Id
        {
            // Id and Type are mapped with XmlAttribute, so they come from the opening tag, as in
            // <hasp id="..." type="...">. Every other property in this class is read from a child
            // element of the given name.
            get
            {
                return this.dq;
            }
            set
            {
                this.dq = value;
            }
        }
        /// <summary>
        /// 名称：[XmlAttribute] public string Type
        /// </summary>
        [XmlAttribute(AttributeName = "type")]
        public string Type
        {
            get
            {
                return this.AN;
            }
            set
            {
                this.AN = value;
            }
        }
        /// <summary>
        /// 名称：[XmlElement] public HQX Configuration.
        /// 用于标记时间后门等扩展信息.
        /// </summary>
        [XmlElement(ElementName = "configuration")]
        public HQX Configuration
        {
            // Holds a nested HQX object, which stays null when the <configuration> element is
            // absent, so reading its members needs a null check first.
            get
            {
                return this.dr;
            }
            set
            {
                this.dr = value;
            }
        }
        /// <summary>
        /// 名称：Clone_protected。Clone保护开关，yes为开启，no为未开启
        /// </summary>
        [XmlElement(ElementName = "clone_protected")]
        public string Clone_protected
        {
            // Holds the raw text of <clone_protected>; no mapping to bool happens here, so any
            // check against yes or no is a plain, case-sensitive string comparison.
            get
            {
                return this.NN;
            }
            set
            {
                this.NN = value;
            }
        }
        /// <summary>
        /// 名称：[XmlElement(ElementName = "disabled")] public string Disabled
        /// 万能锁是否可用，检查万能锁是否工作良好，一般情况下该锁的取值为“正常”。
        /// 八种情况："ok"、"rehost_not_selected"、"battery"、"no_battery"、"untrusted_time"、
        /// "fix_in_progress"、"test_in_progress"、"code_version_mismatch"；取值“正常”、“加密锁不可用”。
        /// </summary>
        [XmlElement(ElementName = "disabled")]
        public string Disabled
        {
            // Any string is accepted, including ones outside the eight listed values, and the
            // property is null when the <disabled> element is missing.
            get
            {
                return this.XN;
            }
            set
            {
                this.XN = value;
            }
        }
        /// <summary>
        /// 名称：Version。文件系统版本
        /// </summary>
        [XmlElement(ElementName = "version")]
        public string Version
        {
            get
            {
                return this.FN;
            }
            set
            {
                this.FN = value;
            }
        }
        /// <summary>
        /// 名称：Hw_version。硬件版本
        /// </summary>
        [XmlElement(ElementName = "hw_version")]
        public string Hw_version
        {
            get
            {
                return this.JN;
            }
            set
            {
                this.JN = value;
            }
        }
        /// <summary>
        /// 名称：Updatecounter。返回key data的当前值（64位数）。Key data可采用WriteProtectedField( ) 方法写入
        /// </summary>
        [XmlElement(ElementName = "updatecounter")]
        public string Updatecounter
        {
            // The 64-bit counter arrives as text, so it must be parsed with a 64-bit type before
            // any numeric use; int.Parse would overflow on any value above 2147483647.
            get
            {
                return this.EN;
            }
            set
            {
                this.EN = value;
            }
        }
        /// <summary>
        /// 名称：Production_date。硬件生产日期
        /// </summary>
        [XmlElement(ElementName = "production_date")]
        public string Production_date
        {
            // The date is kept as unparsed text in whatever format the XML supplies; convert it
            // explicitly before comparing dates.
            get
            {
                return this.CN;
            }
            set
            {
                this.CN = value;
            }
        }
        /// <summary>
        /// 名称：[XmlElement(ElementName = "detachable")] public string Detachable。
        /// 设置远程访问权限时，该参数取值为Yes。
        /// Local Feature远程访问应用场景不支持。
        /// </summary>
        [XmlElement(ElementName = "detachable")]
        public string Detachable
        {
            get
            {
                return this.UN;
            }
            set
            {
                this.UN = value;
            }
        }
        /// <summary>
        /// 名称：[XmlElement(ElementName = "attached")] public string Attached
        /// 远程访问License验证含义：“Attached”为“yes”，表示万能锁已连接；为“no”，表示已断开。
        /// </summary>
        [XmlElement(ElementName = "attached")]
        public string Attached
        {
            // Attached is a string rather than a bool, so a check such as Attached == "yes" is
            // sensitive to case and surrounding whitespace, and a missing element leaves it null.
            get
            {
                return this.RN;
            }
            set
            {
                this.RN = value;
            }
        }
        /// <summary>
        /// 名称：Recipient。返回Rehost的接收者
        /// </summary>
        [XmlElement(ElementName = "recipient")]
        public string Recipient
        {
            get
            {
                return this.VN;
            }
            set
            {
                this.VN = value;
            }
        }
        /// <summary>
        /// 名称：Rehost。key的rehost信息
        /// </summary>
        [XmlElement(ElementName = "rehost")]
        public MQX Rehost
        {
            // Holds a nested MQX object, which is null when no <rehost> element is present.
            get
            {
                return this.ds;
            }
            set
            {
                this.ds = value;
            }
        }
        /// <summary>
        /// 名称：Key_model。万能锁型号
        /// </summary>
        [XmlElement(ElementName = "key_model")]
        public string Key_model
        {
            get
            {
                return this.IN;
            }
            set
            {
                this.IN = value;
            }
        }
        /// <summary>
        /// 名称：Key_type。万能锁类型
        /// </summary>
        [XmlElement(ElementName = "key_type")]
        public string Key_type
        {
            get
            {
                return this.QN;
            }
            set
            {
                this.QN = value;
            }
        }
        /// <summary>
        /// 名称：Form_factor。万能锁封装类型
        /// </summary>
        [XmlElement(ElementName = "form_factor")]
        public string Form_factor
        {
            get
            {
                return this.BN;
            }
            set
            {
                this.BN = value;
            }
        }
        /// <summary>
        /// 名称：Response_time。密钥的响应时间
        /// </summary>
        [XmlElement(ElementName = "response_time")]
        public string Response_time
        {
            // Response time is kept as text with no unit conversion applied.
            get
            {
                return this.PN;
            }
            set
            {
                this.PN = value;
            }
        }
        /// <summary>
        /// 名称：Hw_platform。返回读取器支持的产品
        /// </summary>
        [XmlElement(ElementName = "hw_platform")]
        public string Hw_platform
        {
            get
            {
                return this.GN;
            }
            set
            {
                this.GN = value;
            }
        }
        /// <summary>
        /// 名称：
        /// Driverless (Hardware Nonce): If "yes," the HASP device has
        /// a so-called Hardware Nonce (random seed stored in the device itself).
        /// </summary>
        [XmlElement(ElementName = "driverless")]
        public string Driverless
        {
            get
            {
                return this.ON;
            }
            set
            {
                this.ON = value;
            }
        }
        /// <summary>
        /// 名称：
        /// Hasp_enabled: If "no," the default behavior of the locking mechanism
        /// returns a "hasp_not_enabled" error from an attempted login. (When
        /// the client is enabled through an API, as explained in Enabling the easy_... Locking, the ad-
        /// ditional attribute last-enable-time appears in the response, and the
        /// client may take other actions during login. Refer to Cloning and Vir-
        /// tual Client Clocks for details.)
        /// </summary>
        [XmlElement(ElementName = "hasp_enabled")]
        public string Hasp_enabled
        {
            get
            {
                return this.ZN;
            }
            set
            {
                this.ZN = value;
            }
        }
        /// <summary>
        /// 名称：Fingerprint_change
        /// </summary>
        [XmlElement(ElementName = "fingerprint_change")]
        public string Fingerprint_change
        {
            get
            {
                return this.WN;
            }
            set
            {
                this.WN = value;
            }
        }
        /// <summary>
        /// 名称：Vclock_enabled。
        /// 启用虚拟时钟。节点锁中提供了由 vclock_enabled 标识的虚拟时钟，指出该时间是否受虚拟时钟保护,
        /// 虚拟时钟受到保护（“是”）或解锁（“否”）。如果未启用虚拟时钟，则此属性的值不是“是”或“否”，而是“未实现”。
        /// </summary>
        [XmlElement(ElementName = "vclock_enabled")]
        public string Vclock_enabled
        {
            // Per the summary there are three outcomes (yes, no, or not implemented). Treating
            // every value other than yes as false therefore loses the difference between an
            // unlocked clock and one that is not implemented.
            get
            {
                return this.KN;
            }
            set
            {
                this.KN = value;
            }
        }
    }
    /// <summary>
    /// 查询license license_server -nf* license指示
    /// </summary>
    [XmlRoot(ElementName = "license_manager")]
    public class ABX
    {

        /// <summary>
        /// The three fields back the hostname, ip and osname children. A &lt;license_manager&gt;
        /// element with none of these children deserializes to an object whose properties are all
        /// null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string O;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string AN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string NN;

        /// <summary>
        /// [XmlElement(ElementName = "hostname")] public string Hostname
        /// 运行集群许可验证程序的主机名
        /// </summary>
        [XmlElement(ElementName = "hostname")]
        public string Hostname
        {
            get
            {
                return this.O;
            }
            set
            {
                this.O = value;
            }
        }
        /// <summary>
        /// [XmlElement(ElementName = "ip")] public string Ip
        /// </summary>
        [XmlElement(ElementName = "ip")]
        public string Ip
        {
            get
            {
                return this.AN;
            }
            set
            {
                this.AN = value;
            }
        }
        /// <summary>
        /// [XmlElement(ElementName = "osname")] public string Osname
        /// </summary>
        [XmlElement(ElementName = "osname")]
        public string Osname
        {
            get
            {
                return this.NN;
            }
            set
            {
                this.NN = value;
            }
        }
    }
    /// <summary>
    /// When NBX is the root type, the document element must be hasp_info. LBX declares the same
    /// root name, so which shape a document gets depends on which type the XmlSerializer is built
    /// for. Both lists use XmlElement, so repeated &lt;hasp&gt; and &lt;license_manager&gt;
    /// elements sit directly under &lt;hasp_info&gt;. For example, two &lt;hasp&gt; children and
    /// one &lt;license_manager&gt; child give Hasp.Count == 2 and License_manager.Count == 1.
    /// </summary>
    [XmlRoot(ElementName = "hasp_info")]
    public class NBX
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<DQX> O;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<ABX> dt;

        [XmlElement(ElementName = "hasp")]
        public List<DQX> Hasp
        {
            get
            {
                return this.O;
            }
            set
            {
                this.O = value;
            }
        }
        [XmlElement(ElementName = "license_manager")]
        public List<ABX> License_manager
        {
            get
            {
                return this.dt;
            }
            set
            {
                this.dt = value;
            }
        }
    }
    /// <summary>
    /// Maps a &lt;concurrency&gt; block. Export and Count both stay strings, so Count must be
    /// parsed before arithmetic, and comparing two counts as strings orders "10" before "9".
    /// </summary>
    [XmlRoot(ElementName = "concurrency")]
    public class XBX
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string O;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string AN;

        [XmlElement(ElementName = "export")]
        public string Export
        {
            get
            {
                return this.O;
            }
            set
            {
                this.O = value;
            }
        }
        [XmlElement(ElementName = "count")]
        public string Count
        {
            get
            {
                return this.AN;
            }
            set
            {
                this.AN = value;
            }
        }
    }
    /// <summary>
    /// The root and its single property share the name license, so on its own the XML reads
    /// &lt;license&gt;&lt;license&gt;text&lt;/license&gt;&lt;/license&gt;. Inside JBX, the outer
    /// element name comes from JBX.License's XmlElement, which gives the same nesting under
    /// &lt;feature&gt;.
    /// </summary>
    [XmlRoot(ElementName = "license")]
    public class FBX
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string O;

        [XmlElement(ElementName = "license")]
        public string License
        {
            get
            {
                return this.O;
            }
            set
            {
                this.O = value;
            }
        }
    }
    /// <summary>
    /// Describes one feature through its id, login limits, VM flag, concurrency block and license
    /// block. DQX.Feature and LBX.Feature hold TQX, not JBX, so a JBX is never filled from those
    /// lists.
    /// </summary>
    [XmlRoot(ElementName = "feature")]
    public class JBX
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string O;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string AN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XBX du;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string NN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string XN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FBX dv;

        [XmlElement(ElementName = "featureid")]
        public string Featureid
        {
            get
            {
                return this.O;
            }
            set
            {
                this.O = value;
            }
        }
        /// <summary>
        /// The login limit is text, as is Currentlogins. Parse both before computing free logins:
        /// for example, maxlogins 5 and currentlogins 3 leave 2.
        /// </summary>
        [XmlElement(ElementName = "maxlogins")]
        public string Maxlogins
        {
            get
            {
                return this.AN;
            }
            set
            {
                this.AN = value;
            }
        }
        /// <summary>
        /// Holds a nested XBX, which is null when the feature has no &lt;concurrency&gt; child.
        /// </summary>
        [XmlElement(ElementName = "concurrency")]
        public XBX Concurrency
        {
            get
            {
                return this.du;
            }
            set
            {
                this.du = value;
            }
        }
        /// <summary>
        /// The VM flag is kept as raw text, with no conversion to bool.
        /// </summary>
        [XmlElement(ElementName = "vmenabled")]
        public string Vmenabled
        {
            get
            {
                return this.NN;
            }
            set
            {
                this.NN = value;
            }
        }
        [XmlElement(ElementName = "currentlogins")]
        public string Currentlogins
        {
            get
            {
                return this.XN;
            }
            set
            {
                this.XN = value;
            }
        }
        [XmlElement(ElementName = "license")]
        public FBX License
        {
            get
            {
                return this.dv;
            }
            set
            {
                this.dv = value;
            }
        }
    }
    /// <summary>
    /// Uses the same hasp_info root as NBX, but here a single &lt;feature&gt; directly under the
    /// root maps to one TQX, with no hasp level in between. The property stays null when that
    /// element is absent.
    /// </summary>
    [XmlRoot(ElementName = "hasp_info")]
    public class LBX
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TQX O;

        [XmlElement(ElementName = "feature")]
        public TQX Feature
        {
            get
            {
                return this.O;
            }
            set
            {
                this.O = value;
            }
        }
    }

    public enum BQX
    {
        /// <summary>
        /// Four members with implicit values 0 to 3; O, at 0, is the value of any uninitialized
        /// BQX.
        /// </summary>
        O, AN, NN, XN
    }

    /// <summary>
    /// Handlers receive the sender and a ProgressEventArgs payload.
    /// </summary>
    public delegate void EQX(object sender, ProgressEventArgs e);

    public enum GQX
    {
        /// <summary>
        /// Three members with values 0 to 2; O is the default.
        /// </summary>
        O, AN, NN
    }
    public enum OQX
    {
        /// <summary>
        /// Good is appended after XN, so it is 4 and the earlier members keep 0 to 3. A default OQX
        /// is O, not Good.
        /// </summary>
        O, AN, NN, XN,
        // Names A/MainWindow.SaveAndRun use that match none above (own values).
        Good
    }
    public enum PQX
    {
        /// <summary>
        /// Uses the same four-member layout and values 0 to 3 as BQX, but the two are distinct
        /// types, so converting between them needs an explicit cast through int.
        /// </summary>
        O, AN, NN, XN
    }

    public enum ZQX
    {
        /// <summary>
        /// Local and Remote are aliases that share values with O (0) and AN (1), so Local == O is
        /// true. When two names share one value, Enum.ToString may return either name, so code
        /// should compare values rather than names.
        /// </summary>
        O, AN, Local = O, Remote = AN
    }

}//namespace A
