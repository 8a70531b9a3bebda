using System.Runtime.Serialization;

namespace ServiceShared.Enums
{
    /// <summary>
    /// Each member's number is the code itself, so callers compare and store the numeric value.
    /// Renaming a member only changes source code, but renumbering one changes which condition a
    /// stored or received code means.
    /// </summary>
    [DataContract]
    public enum TrustOneErrorEnum : short
    {
        /// <summary>
        /// 接口调用成功
        /// </summary>
        [DataMember]
        InterfaceCalledSuccessfully = 0,

        #region 基础业务
        /// <summary>
        /// 未知异常
        /// </summary>
        [DataMember]
        UnknownAnomaly = 1000,

        /// <summary>
        /// 密码错误
        /// </summary>
        [DataMember]
        PasswordError = 1001,

        /// <summary>
        /// password参数异常
        /// </summary>
        [DataMember]
        PassParameterAnomaly = 1002,

        /// <summary>
        /// 未设置password
        /// </summary>
        [DataMember]
        PasswordNotSet = 1003,

        /// <summary>
        /// 设备功能已关闭
        /// </summary>
        [DataMember]
        DeviceIsDisabledpleaseenableitfirstbeforeoperating = 1004,

        /// <summary>
        /// 设备繁忙
        /// </summary>
        [DataMember]
        DeviceIsBusy = 1005,

        /// <summary>
        /// “XX”方法暂不支持(该方法手机与硬件支持有区分或者手机或者硬件只支持某些值，可以参考出错提示)
        /// </summary>
        [DataMember]
        TheXxMethodIsNotSupported = 1006,
        #endregion


        #region 设置类
        /// <summary>
        /// 旧密码参数异常
        /// </summary>
        [DataMember]
        OldPassParameterAnomaly = 2001,

        /// <summary>
        /// 新密码参数异常
        /// </summary>
        [DataMember]
        NewPassParameterAnomaly = 2002,

        /// <summary>
        /// 密码不能为空或带空格
        /// </summary>
        [DataMember]
        PasswordCannotBeNullOrWithBlanks = 2003,

        /// <summary>
        /// 新密码不能为空或带空格
        /// </summary>
        [DataMember]
        Newpasswordcannotbenullorwithblanks = 2004,

        /// <summary>
        /// 旧密码错误
        /// </summary>
        [DataMember]
        Oldpassworderror = 2005,

        /// <summary>
        /// 请先设置密码
        /// </summary>
        [DataMember]
        Setthepasswordforthefirsttime = 2006,

        /// <summary>
        /// Config参数异常
        /// </summary>
        [DataMember]
        Configparameteranomaly = 2007,

        /// <summary>
        /// Config类的Json格式错误
        /// </summary>
        [DataMember]
        Formatofjsonofconfigclasserror = 2008,

        /// <summary>
        /// 非法Json参数
        /// </summary>
        [DataMember]
        Illegaljsonparameter = 2009,

        /// <summary>
        /// Config参数不能为空
        /// </summary>
        [DataMember]
        Configparametercannotbenull = 2013,

        /// <summary>
        /// RelaySwitch参数异常
        /// </summary>
        [DataMember]
        RelaySwitchparameteranomaly = 2014,

        /// <summary>
        /// SerialOutMode参数异常
        /// </summary>
        [DataMember]
        SerialOutModeparameteranomaly = 2015,

        /// <summary>
        /// SerialOutContent参数异常
        /// </summary>
        [DataMember]
        SerialOutContentparameteranomaly = 2016,

        /// <summary>
        /// WeigenContent参数异常
        /// </summary>
        [DataMember]
        WeigenContentparameteranomaly = 2017,

        /// <summary>
        /// showIp参数异常
        /// </summary>
        [DataMember]
        ShowIpparameteranomaly = 2018,

        /// <summary>
        /// showDeviceKey参数异常
        /// </summary>
        [DataMember]
        ShowDeviceKeyparameteranomaly = 2019,

        /// <summary>
        /// showPeopleNum参数异常
        /// </summary>
        [DataMember]
        ShowPeopleNumparameteranomaly = 2020,

        /// <summary>
        /// showIp参数不能为空
        /// </summary>
        [DataMember]
        ShowIpparametercannotbenull = 2021,

        /// <summary>
        /// showDeviceKey参数不能为空
        /// </summary>
        [DataMember]
        ShowDeviceKeyparametercannotbenull = 2022,

        /// <summary>
        /// showPeopleNum参数不能为空
        /// </summary>
        [DataMember]
        ShowPeopleNumparametercannotbenull = 2023,

        /// <summary>
        /// img_base64参数异常
        /// </summary>
        [DataMember]
        ImgBase64Parameteranomaly = 2024,

        /// <summary>
        /// img_base64图片解析异常
        /// </summary>
        [DataMember]
        ImgBase64Imageanalysisanomaly = 2025,

        /// <summary>
        /// 设置失败，设备存储空间已满，请先删除不使用的图片
        /// </summary>
        [DataMember]
        Failedtoset = 2026,

        /// <summary>
        /// base64参数异常
        /// </summary>
        [DataMember]
        Base64Parameteranomaly = 2027,

        /// <summary>
        /// base64图片解析异常
        /// </summary>
        [DataMember]
        Base64Imageanalysisanomaly = 2028,

        /// <summary>
        /// orientation参数异常
        /// </summary>
        [DataMember]
        Orientationparameteranomaly = 2029,

        /// <summary>
        /// orientation参数非法,参数只能为"up" or "down"
        /// </summary>
        [DataMember]
        Illegalorientationparameter = 2030,

        /// <summary>
        /// 设备不支持该类型的设备信息
        /// </summary>
        [DataMember]
        Devicedoesnotsupport = 2031,

        /// <summary>
        /// isDhcpMod参数异常
        /// </summary>
        [DataMember]
        IsDhcpModparameteranomaly = 2032,

        /// <summary>
        /// ip参数异常
        /// </summary>
        [DataMember]
        Ipparameteranomaly = 2033,

        /// <summary>
        /// gateway参数异常
        /// </summary>
        [DataMember]
        Gatewayparameteranomaly = 2034,

        /// <summary>
        /// subnetMask参数异常
        /// </summary>
        [DataMember]
        SubnetMaskparameteranomaly = 2035,

        /// <summary>
        /// dnS参数异常
        /// </summary>
        [DataMember]
        DnSparameteranomaly = 2036,

        /// <summary>
        /// 非法isDhcpMod参数,参数只能为true or false
        /// </summary>
        [DataMember]
        IllegalisDhcpModparameter = 2037,

        /// <summary>
        /// ip格式错误
        /// </summary>
        [DataMember]
        Ipformaterror = 2038,

        /// <summary>
        /// gateway格式错误
        /// </summary>
        [DataMember]
        Gatewayformaterror = 2039,

        /// <summary>
        /// subnetMask格式错误
        /// </summary>
        [DataMember]
        SubnetMaskformaterror = 2040,

        /// <summary>
        /// dns格式错误
        /// </summary>
        [DataMember]
        Dnsformaterror = 2041,

        /// <summary>
        /// wifiMsg参数异常
        /// </summary>
        [DataMember]
        WifiMsgparameteranomaly = 2042,

        /// <summary>
        /// pwd参数异常
        /// </summary>
        [DataMember]
        Pwdparameteranomaly = 2043,

        /// <summary>
        /// isDhcpMod参数不能为空
        /// </summary>
        [DataMember]
        IsDhcpModparametercannotbenull = 2044,

        /// <summary>
        /// wifiMsg类的Json格式错误
        /// </summary>
        [DataMember]
        FormatofjsonofwifiMsgclasserror = 2045,

        /// <summary>
        /// ip参数不能为空
        /// </summary>
        [DataMember]
        Ipparametercannotbenull = 2046,

        /// <summary>
        /// gateway参数不能为空
        /// </summary>
        [DataMember]
        Gatewayparametercannotbenull = 2047,

        /// <summary>
        /// dns参数不能为空
        /// </summary>
        [DataMember]
        Dnsparametercannotbenull = 2048,

        /// <summary>
        /// timestamp参数异常
        /// </summary>
        [DataMember]
        Timestampparameteranomaly = 2049,

        /// <summary>
        /// timestamp格式错误
        /// </summary>
        [DataMember]
        Timestampformaterror = 2050,

        /// <summary>
        /// time参数异常
        /// </summary>
        [DataMember]
        Timeparameteranomaly = 2051,

        /// <summary>
        /// time参数要求0-255之间的整数
        /// </summary>
        [DataMember]
        Timerequiresintegersamong = 2052,

        /// <summary>
        /// ssId参数不能为空
        /// </summary>
        [DataMember]
        SsIdparametercannotbenull = 2053,

        /// <summary>
        /// img参数异常
        /// </summary>
        [DataMember]
        Imgparameteranomaly = 2054,

        /// <summary>
        /// pwd中包含非法字符
        /// </summary>
        [DataMember]
        Illegalcharacterscontainedinpwd = 2055,

        /// <summary>
        /// 非法screenMode参数
        /// </summary>
        [DataMember]
        IllegalscreenModeparameter = 2056,

        /// <summary>
        /// delete参数异常
        /// </summary>
        [DataMember]
        Deleteparameteranomaly = 2057,

        /// <summary>
        /// 非法delete参数
        /// </summary>
        [DataMember]
        Illegaldeleteparameter = 2058,

        /// <summary>
        /// isDisable参数异常
        /// </summary>
        [DataMember]
        IsDisableparameteranomaly = 2059,

        /// <summary>
        /// 非法isDisable参数
        /// </summary>
        [DataMember]
        IllegalisDisableparameter = 2060,

        /// <summary>
        /// url参数异常
        /// </summary>
        [DataMember]
        Urlparameteranomaly = 2061,

        /// <summary>
        /// url访问失败
        /// </summary>
        [DataMember]
        Urlaccessfailed1 = 2062,

        /// <summary>
        /// callbackUrl参数异常
        /// </summary>
        [DataMember]
        CallbackUrlparameteranomaly = 2063,

        /// <summary>
        /// 请输入正确格式的URL地址
        /// </summary>
        [DataMember]
        Pleaseinputtheurladdressincorrectformat = 2064,

        /// <summary>
        /// 非法type参数
        /// </summary>
        [DataMember]
        Illegaltypeparameter = 2065,

        /// <summary>
        /// content不能为空(content允许填数字格式)
        /// </summary>
        [DataMember]
        Contentcannotbenullcontentallowsnumbers = 2066,

        /// <summary>
        /// content不能为空(Wiegand格式为:content=“姓名,编码x,组别”)
        /// </summary>
        [DataMember]
        ContentcannotbenullFormatofWiegandis = 2067,

        /// <summary>
        /// content不能为空，请输入正确的json
        /// </summary>
        [DataMember]
        ContentcannotbenullPleaseinputthecorrectjson = 2068,

        /// <summary>
        /// ttsMod的content长度超出255
        /// </summary>
        [DataMember]
        LengthofttsModContentexceeds255 = 2069,

        /// <summary>
        /// displayMod的content长度超出255
        /// </summary>
        [DataMember]
        LengthofdisplayModContentexceeds255 = 2070,

        /// <summary>
        /// displayTime参数异常
        /// </summary>
        [DataMember]
        DisplayTimeparameteranomaly = 2071,

        /// <summary>
        /// speech参数异常
        /// </summary>
        [DataMember]
        Speechparameteranomaly = 2072,

        /// <summary>
        /// 非法displayTime参数
        /// </summary>
        [DataMember]
        IllegaldisplayTimeparameter = 2073,

        /// <summary>
        /// systemMode参数异常
        /// </summary>
        [DataMember]
        SystemModeparameteranomaly = 2074,

        /// <summary>
        /// 非法systemMode参数
        /// </summary>
        [DataMember]
        IllegalsystemModeparameter = 2075,

        /// <summary>
        /// 非法isShow参数
        /// </summary>
        [DataMember]
        IllegalisShowparameter = 2076,

        /// <summary>
        /// content不能为空
        /// </summary>
        [DataMember]
        Contentisnull = 2077,

        /// <summary>
        /// 本地文件不存在
        /// </summary>
        [DataMember]
        Localfilenotexists = 2078,

        /// <summary>
        /// WriteSecretKey参数异常
        /// </summary>
        [DataMember]
        WriteSecretKeyparameteranomaly = 2079,

        /// <summary>
        /// username参数异常
        /// </summary>
        [DataMember]
        Usernameparameteranomaly = 2080,

        /// <summary>
        /// password参数异常
        /// </summary>
        [DataMember]
        Passwordparameteranomaly = 2081,

        /// <summary>
        /// 非法username参数
        /// </summary>
        [DataMember]
        Illegalusernameparameter = 2082,

        /// <summary>
        /// 非法password参数
        /// </summary>
        [DataMember]
        Illegalpasswordparameter = 2083,

        /// <summary>
        /// 非法relaySwitch参数
        /// </summary>
        [DataMember]
        IllegalrelaySwitchparameter = 2084,

        /// <summary>
        /// 非法serialOutMode参数
        /// </summary>
        [DataMember]
        IllegalserialOutModeparameter = 2085,

        /// <summary>
        /// 非法serialOutContent参数
        /// </summary>
        [DataMember]
        IllegalserialOutContentparameter = 2086,

        /// <summary>
        /// 非法weigenContent参数
        /// </summary>
        [DataMember]
        IllegalweigenContentparameter = 2087,

        /// <summary>
        /// 非法showIp参数
        /// </summary>
        [DataMember]
        IllegalshowIpparameter = 2088,

        /// <summary>
        /// 非法showDeviceKey参数
        /// </summary>
        [DataMember]
        IllegalshowDeviceKeyparameter = 2089,

        /// <summary>
        /// 非法showPeopleNum参数
        /// </summary>
        [DataMember]
        IllegalshowPeopleNumparameter = 2090,

        /// <summary>
        /// isShow参数异常
        /// </summary>
        [DataMember]
        IsShowparameteranomaly = 2091,

        /// <summary>
        /// img_url参数异常
        /// </summary>
        [DataMember]
        ImgUrlparameteranomaly = 2092,

        /// <summary>
        /// 文件列表为空
        /// </summary>
        [DataMember]
        WFilistisempty = 2093,

        /// <summary>
        /// content的json格式解析出错
        /// </summary>
        [DataMember]
        Contentjsonformatanalysiserror = 2094,

        /// <summary>
        /// 串口输出失败
        /// </summary>
        [DataMember]
        Serialportoutputfailed = 2095,

        /// <summary>
        /// screenMode参数异常
        /// </summary>
        [DataMember]
        ScreenModeparameteranomaly = 2096,

        /// <summary>
        /// 该设备不支持此操作
        /// </summary>
        [DataMember]
        Thisdevicedoesnotsupporttheoperation = 2097,

        /// <summary>
        /// 写入数据过大
        /// </summary>
        [DataMember]
        Writtenindataistoolarge = 2098,

        /// <summary>
        /// 请输入正确格式的callbackUrl地址
        /// </summary>
        [DataMember]
        PleaseinputthecallbackUrladdressincorrectformat = 2099,

        /// <summary>
        /// 非法recModeCardEnable参数
        /// </summary>
        [DataMember]
        IllegalrecModeCardEnableparameter = 2101,

        /// <summary>
        /// 非法recModeCardFaceEnable参数
        /// </summary>
        [DataMember]
        IllegalrecModeCardFaceEnableparameter = 2102,

        /// <summary>
        /// 非法recModeCardFaceHardware参数
        /// </summary>
        [DataMember]
        IllegalrecModeCardFaceHardwareparameter = 2103,

        /// <summary>
        /// 非法recModeCardFaceIntf参数
        /// </summary>
        [DataMember]
        IllegalrecModeCardFaceIntfparameter = 2104,

        /// <summary>
        /// 非法recDoubleValue参数
        /// </summary>
        [DataMember]
        IllegalrecDoubleValueparameter = 2105,

        /// <summary>
        /// 非法recModeCardHardware参数
        /// </summary>
        [DataMember]
        IllegalrecModeCardHardwareparameter = 2106,

        /// <summary>
        /// 非法recModeCardIntf参数
        /// </summary>
        [DataMember]
        IllegalrecModeCardIntfparameter = 2107,

        /// <summary>
        /// 非法recModeCardPhoto参数
        /// </summary>
        [DataMember]
        IllegalrecModeCardPhotoparameter = 2108,

        /// <summary>
        /// 非法identifyDistance参数
        /// </summary>
        [DataMember]
        IllegalidentifyDistanceparameter = 2109,

        /// <summary>
        /// 非法recRank参数
        /// </summary>
        [DataMember]
        IllegalrecRankparameter = 2110,

        /// <summary>
        /// 非法saveIdentifyTime参数
        /// </summary>
        [DataMember]
        IllegalsaveIdentifyTimeparameter = 2111,

        /// <summary>
        /// 非法delayTimeForCloseDoor参数
        /// </summary>
        [DataMember]
        IllegaldelayTimeForCloseDoorparameter = 2112,

        /// <summary>
        /// 非法multiplayerDetection参数
        /// </summary>
        [DataMember]
        IllegalmultiplayerDetectionparameter = 2113,

        /// <summary>
        /// 非法recModeFaceEnable参数
        /// </summary>
        [DataMember]
        IllegalrecModeFaceEnableparameter = 2114,

        /// <summary>
        /// 非法identifyScores参数
        /// </summary>
        [DataMember]
        IllegalidentifyScoresparameter = 2115,

        /// <summary>
        /// 非法recModeIdcardFaceEnable参数
        /// </summary>
        [DataMember]
        IllegalrecModeIdcardFaceEnableparameter = 2116,

        /// <summary>
        /// 非法recModeIdcardFaceHardware参数
        /// </summary>
        [DataMember]
        IllegalrecModeIdcardFaceHardwareparameter = 2117,

        /// <summary>
        /// 非法recModeIdcardFaceIntf参数
        /// </summary>
        [DataMember]
        IllegalrecModeIdcardFaceIntfparameter = 2118,

        /// <summary>
        /// 非法recCardFaceValue参数
        /// </summary>
        [DataMember]
        IllegalrecCardFaceValueparameter = 2119,

        /// <summary>
        /// 非法displayModStrangerContent参数
        /// </summary>
        [DataMember]
        IllegaldisplayModStrangerContentparameter = 2125,

        /// <summary>
        /// 非法displayModStrangerType参数
        /// </summary>
        [DataMember]
        IllegaldisplayModStrangerTypeparameter = 2126,

        /// <summary>
        /// 非法recStrangerType参数
        /// </summary>
        [DataMember]
        IllegalrecStrangerTypeparameter = 2127,

        /// <summary>
        /// 非法recStrangerTimesThreshold参数
        /// </summary>
        [DataMember]
        IllegalrecStrangerTimesThresholdparameter = 2129,

        /// <summary>
        /// 非法ttsModStrangerContent参数
        /// </summary>
        [DataMember]
        IllegalttsModStrangerContentparameter = 2130,

        /// <summary>
        /// 非法ttsModStrangerType参数
        /// </summary>
        [DataMember]
        IllegalttsModStrangerTypeparameter = 2131,

        /// <summary>
        /// 非法recFailWiegandContent参数
        /// </summary>
        [DataMember]
        IllegalrecFailWiegandContentparameter = 2133,

        /// <summary>
        /// 非法recFailWiegandType参数
        /// </summary>
        [DataMember]
        IllegalrecFailWiegandTypeparameter = 2134,

        /// <summary>
        /// 非法recNoPerComModeContent参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerComModeContentparameter = 2135,

        /// <summary>
        /// 非法recNoPerComModeType参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerComModeTypeparameter = 2136,

        /// <summary>
        /// 非法recNoPerDisplayText1Content参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerDisplayText1Contentparameter = 2137,

        /// <summary>
        /// 非法recNoPerDisplayText1Type参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerDisplayText1Typeparameter = 2138,

        /// <summary>
        /// 非法recNoPerDisplayText2Content参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerDisplayText2Contentparameter = 2139,

        /// <summary>
        /// 非法recNoPerDisplayText2Type参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerDisplayText2Typeparameter = 2140,

        /// <summary>
        /// 非法recNoPerRelayType参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerRelayTypeparameter = 2141,

        /// <summary>
        /// 非法recNoPerTtsModeContent参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerTtsModeContentparameter = 2142,

        /// <summary>
        /// 非法recNoPerTtsModeType参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerTtsModeTypeparameter = 2143,

        /// <summary>
        /// 非法recNoPerWiegandContent参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerWiegandContentparameter = 2144,

        /// <summary>
        /// 非法recNoPerWiegandType参数
        /// </summary>
        [DataMember]
        IllegalrecNoPerWiegandTypeparameter = 2145,

        /// <summary>
        /// 非法comModContent参数
        /// </summary>
        [DataMember]
        IllegalcomModContentparameter = 2146,

        /// <summary>
        /// 非法comModType参数
        /// </summary>
        [DataMember]
        IllegalcomModTypeparameter = 2147,

        /// <summary>
        /// 非法displayModContent参数
        /// </summary>
        [DataMember]
        IllegaldisplayModContentparameter = 2148,

        /// <summary>
        /// 非法displayModType参数
        /// </summary>
        [DataMember]
        IllegaldisplayModTypeparameter = 2149,

        /// <summary>
        /// 非法recSucDisplayText2Content参数
        /// </summary>
        [DataMember]
        IllegalrecSucDisplayText2Contentparameter = 2150,

        /// <summary>
        /// 非法recSucDisplayText2Type参数
        /// </summary>
        [DataMember]
        IllegalrecSucDisplayText2Typeparameter = 2151,

        /// <summary>
        /// 非法isOpenRelay参数
        /// </summary>
        [DataMember]
        IllegalisOpenRelayparameter = 2152,

        /// <summary>
        /// 非法ttsModType参数
        /// </summary>
        [DataMember]
        IllegalttsModTypeparameter = 2153,

        /// <summary>
        /// 非法ttsModContent参数
        /// </summary>
        [DataMember]
        IllegalttsModContentparameter = 2154,

        /// <summary>
        /// 非法wg参数
        /// </summary>
        [DataMember]
        Illegalwgparameter = 2155,

        /// <summary>
        /// 非法recSucWiegandContent参数
        /// </summary>
        [DataMember]
        IllegalrecSucWiegandContentparameter = 2156,

        /// <summary>
        /// 非法recSucWiegandType参数
        /// </summary>
        [DataMember]
        IllegalrecSucWiegandTypeparameter = 2157,

        /// <summary>
        /// 非法scrDisplayText1Content参数
        /// </summary>
        [DataMember]
        IllegalscrDisplayText1Contentparameter = 2158,

        /// <summary>
        /// 非法scrDisplayText1Type参数
        /// </summary>
        [DataMember]
        IllegalscrDisplayText1Typeparameter = 2159,

        /// <summary>
        /// 非法companyName参数
        /// </summary>
        [DataMember]
        IllegalcompanyNameparameter = 2160,

        /// <summary>
        /// 非法scrDisplayText2Content参数
        /// </summary>
        [DataMember]
        IllegalscrDisplayText2Contentparameter = 2161,

        /// <summary>
        /// 非法scrDisplayText2Type参数
        /// </summary>
        [DataMember]
        IllegalscrDisplayText2Typeparameter = 2162,

        /// <summary>
        /// 非法slogan参数
        /// </summary>
        [DataMember]
        Illegalsloganparameter = 2164,

        /// <summary>
        /// 非法intro参数
        /// </summary>
        [DataMember]
        Illegalintroparameter = 2165,

        /// <summary>
        /// 非法whitelist参数
        /// </summary>
        [DataMember]
        Illegalwhitelistparameter = 2166,

        /// <summary>
        /// 非法applicationName参数
        /// </summary>
        [DataMember]
        IllegalapplicationNameparameter = 2167,

        /// <summary>
        /// 非法wgInput参数
        /// </summary>
        [DataMember]
        IllegalwgInputparameter = 2168,

        /// <summary>
        /// 非法wgContent参数
        /// </summary>
        [DataMember]
        IllegalwgContentparameter = 2169,

        /// <summary>
        /// 非法recSucRelayType参数
        /// </summary>
        [DataMember]
        IllegalrecSucRelayTypeparameter = 2170,

        /// <summary>
        /// 非法scrImage1Url参数
        /// </summary>
        [DataMember]
        IllegalscrImage1Urlparameter = 2171,

        /// <summary>
        /// 非法scrImage2Url参数
        /// </summary>
        [DataMember]
        IllegalscrImage2Urlparameter = 2172,

        /// <summary>
        /// 非法bigScrUrl参数
        /// </summary>
        [DataMember]
        IllegalbigScrUrlparameter = 2173,

        /// <summary>
        /// 非法scrDisableUrl参数
        /// </summary>
        [DataMember]
        IllegalscrDisableUrlparameter = 2174,

        /// <summary>
        /// TTL接口冲突(Config中TTLEnable为false，无法调用输出类接口)
        /// </summary>
        [DataMember]
        TtLinterfaceconflicts1 = 2175,

        /// <summary>
        /// TTL接口冲突(Config中selfDefinedData为true，无法调用输出类接口)
        /// </summary>
        [DataMember]
        TtLinterfaceconflicts2 = 2176,

        /// <summary>
        /// TTL接口冲突(Config中xy_switch为true，无法调用输出类接口)
        /// </summary>
        [DataMember]
        TtLinterfaceconflicts3 = 2177,

        /// <summary>
        /// 232接口冲突(Config中_232Enable为false，无法调用输出类接口)
        /// </summary>
        [DataMember]
        _232interfaceconflicts1 = 2178,

        /// <summary>
        /// 232接口冲突(Config中selfDefinedData为true，无法调用输出类接口)
        /// </summary>
        [DataMember]
        _232Interfaceconflicts2 = 2179,

        /// <summary>
        /// 232接口冲突(Config中xy_switch为true，无法调用输出类接口)
        /// </summary>
        [DataMember]
        _232Interfaceconflicts3 = 2180,

        /// <summary>
        /// USB接口冲突(Config中USBEnable为false，无法调用输出类接口)
        /// </summary>
        [DataMember]
        UsBinterfaceconflicts1 = 2181,

        /// <summary>
        /// USB接口冲突(Config中selfDefinedData为true，无法调用输出类接口)
        /// </summary>
        [DataMember]
        UsBinterfaceconflicts2 = 2182,

        /// <summary>
        /// USB接口冲突(Config中xy_switch为true，无法调用输出类接口)
        /// </summary>
        [DataMember]
        UsBinterfaceconflicts3 = 2183,

        /// <summary>
        /// I2C接口冲突(Config中I2CEnable为false，无法调用输出类接口)
        /// </summary>
        [DataMember]
        I2Cinterfaceconflicts1 = 2184,

        /// <summary>
        /// I2C接口冲突(Config中selfDefinedData为true，无法调用输出类接口)
        /// </summary>
        [DataMember]
        I2Cinterfaceconflicts2 = 2185,

        /// <summary>
        /// I2C接口冲突(Config中xy_switch为true，无法调用输出类接口)
        /// </summary>
        [DataMember]
        I2Cinterfaceconflicts3 = 2186,

        /// <summary>
        /// timezone参数异常
        /// </summary>
        [DataMember]
        Timezoneparameteranomaly = 2187,

        /// <summary>
        /// languageType参数格式错误(请参考Appendix 3 List of Available Language)
        /// </summary>
        [DataMember]
        FormatoflanguageTypeparametererror = 2188,

        /// <summary>
        /// 设备不支持语言类型(请参考Appendix 3 List of Available Language)
        /// </summary>
        [DataMember]
        Notsupportedlanguagetype = 2189,

        /// <summary>
        /// 非法base64Enable参数
        /// </summary>
        [DataMember]
        Illegalbase64Enableparameter = 2190,

        /// <summary>
        /// RelaySwitch参数不能为空
        /// </summary>
        [DataMember]
        RelaySwitchparametercannotbenull = 2191,

        /// <summary>
        /// SerialOutMode参数不能为空
        /// </summary>
        [DataMember]
        SerialOutModeparametercannotbenull = 2192,

        /// <summary>
        /// serialOutContent参数不能为空
        /// </summary>
        [DataMember]
        serialOutContentparametercannotbenull = 2193,

        /// <summary>
        /// weigenContent参数不能为空
        /// </summary>
        [DataMember]
        weigenContentparametercannotbenull = 2194,

        /// <summary>
        /// midnightRestartEnable参数异常
        /// </summary>
        [DataMember]
        MidnightRestartEnableparameteranomaly = 2195,

        /// <summary>
        /// midnightRestartEnable参数不能为空
        /// </summary>
        [DataMember]
        midnightRestartEnableparametercannotbenull = 2196,

        /// <summary>
        /// 非法midnightRestartEnable参数
        /// </summary>
        [DataMember]
        IllegalmidnightRestartEnableparameter = 2197,

        /// <summary>
        /// 非法repeatRegEnablec参数
        /// </summary>
        [DataMember]
        IllegalrepeatRegEnablecparameter = 2198,

        /// <summary>
        /// 非法regInterval参数
        /// </summary>
        [DataMember]
        IllegalregIntervalparameter = 2199,

        /// <summary>
        /// 非法timezone参数
        /// </summary>
        [DataMember]
        Illegaltimezoneparameter = 2200,

        /// <summary>
        /// timezone参数不能为空
        /// </summary>
        [DataMember]
        timezoneparameteranomaly = 2201,

        /// <summary>
        /// 人员的编码重复
        /// </summary>
        [DataMember]
        Personparameteranomaly1 = 2204,

        /// <summary>
        /// 人员的编码为超出int64的最大取值
        /// </summary>
        [DataMember]
        Personparameteranomaly2 = 2205,


        /// <summary>
        /// person参数异常
        /// </summary>
        [DataMember]
        Personparameteranomaly3 = 3001,

        /// <summary>
        /// person类的Json格式错误
        /// </summary>
        [DataMember]
        Formatofjsonofpersonclasserror = 3002,

        /// <summary>
        /// PersonID已存在,不需要新增
        /// </summary>
        [DataMember]
        PersonId1 = 3003,

        /// <summary>
        /// name参数不能为空，PersonID已存在
        /// </summary>
        [DataMember]
        NameparametercannotbenullPersonIDalreadyexists1 = 3004,

        /// <summary>
        /// “name参数不能为空，PersonID已存在，但只有图片有误”
        /// </summary>
        [DataMember]
        NameparametercannotbenullPersonIDalreadyexists2 = 3005,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly1 = 3006,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly2 = 3007,

        /// <summary>
        /// id参数不能为空
        /// </summary>
        [DataMember]
        Idparametercannotbenull = 3008,

        /// <summary>
        /// ID不存在
        /// </summary>
        [DataMember]
        PersonIDnotexists = 3009,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly3 = 3010,

        /// <summary>
        /// 非法face参数
        /// </summary>
        [DataMember]
        IllegalfacePermissionparameter = 3011,

        /// <summary>
        /// 非法idCard参数
        /// </summary>
        [DataMember]
        IllegalidCardPermissionparameter = 3012,

        /// <summary>
        /// 非法faceAndCard参数
        /// </summary>
        [DataMember]
        IllegalfaceAndCardPermissionparameter = 3013,

        /// <summary>
        /// 非法iD参数
        /// </summary>
        [DataMember]
        IllegaliDPermissionparameter = 3014,

        /// <summary>
        /// PersonID参数异常
        /// </summary>
        [DataMember]
        PersonIdparameteranomaly = 3015,

        /// <summary>
        /// PersonID参数不能为空
        /// </summary>
        [DataMember]
        PersonIdparametercannotbenull = 3016,


        /// <summary>
        /// PersonID不存在
        /// </summary>
        [DataMember]
        PersonId2 = 3017,

        /// <summary>
        /// 显示数量过长(限制pageIndex参数最长为5位数)
        /// </summary>
        [DataMember]
        Lengthofdisplayquantities = 3018,

        /// <summary>
        /// pageIndex为整数
        /// </summary>
        [DataMember]
        Pageindexistheinteger = 3019,

        /// <summary>
        /// passTime参数异常
        /// </summary>
        [DataMember]
        Passtimeparameteranomaly = 3020,

        /// <summary>
        /// passTime参数不能为空
        /// </summary>
        [DataMember]
        PassTimeparametercannotbenull = 3021,


        /// <summary>
        /// 时间段数量不正确或者超过限制6条
        /// </summary>
        [DataMember]
        Thenumberoftimeframeisincorrectorexceedsthelimitof6 = 3022,

        /// <summary>
        /// 时间格式不正确
        /// </summary>
        [DataMember]
        Timeformaterror1 = 3023,

        /// <summary>
        /// 时间超过限制
        /// </summary>
        [DataMember]
        Timeexceedsthelimit = 3024,

        /// <summary>
        /// 与时间段有关参数不正确
        /// </summary>
        [DataMember]
        Parameteroftimeframe = 3025,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly4 = 3026,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly5 = 3027,

        /// <summary>
        /// 时间格式化异常
        /// </summary>
        [DataMember]
        Timeformaterror2 = 3029,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly6 = 3030,

        /// <summary>
        /// startTime参数异常
        /// </summary>
        [DataMember]
        StartTimeparameteranomaly = 3031,

        /// <summary>
        /// endTime参数异常
        /// </summary>
        [DataMember]
        EndTimeparameteranomaly = 3032,

        /// <summary>
        /// startTime格式错误
        /// </summary>
        [DataMember]
        StartTimeformaterror = 3033,

        /// <summary>
        /// endTime格式错误
        /// </summary>
        [DataMember]
        EndTimeformaterror = 3034,

        /// <summary>
        /// endTime应大于startTime
        /// </summary>
        [DataMember]
        EndTimeshouldbelargerthanstartTime = 3035,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly7 = 3036,

        /// <summary>
        /// passTime格式错误
        /// </summary>
        [DataMember]
        Passtimeformaterror = 3037,

        /// <summary>
        /// time参数不能为空
        /// </summary>
        [DataMember]
        Timeparametercannotbenull = 3038,

        /// <summary>
        /// PersonID不存在
        /// </summary>
        [DataMember]
        PersonId3 = 3039,

        /// <summary>
        /// 人员数量过多
        /// </summary>
        [DataMember]
        Toomanypersonnel = 3040,

        /// <summary>
        /// 人员已经是这一组的成员
        /// </summary>
        [DataMember]
        FaceHasBeenRegistered = 3056,

        /// <summary>
        /// faceID参数异常
        /// </summary>
        [DataMember]
        FaceIdparameteranomaly = 4002,

        /// <summary>
        /// PersonID不存在
        /// </summary>
        [DataMember]
        PersonId4 = 4005,

        /// <summary>
        /// photoID不能为空
        /// </summary>
        [DataMember]
        PhotoId = 4006,

        /// <summary>
        /// photoID已存在,不需要新增
        /// </summary>
        [DataMember]
        PhotoIDalreadyexists = 4007,

        /// <summary>
        /// img_base64不能为空
        /// </summary>
        [DataMember]
        ImgBase64Cannotbenull = 4008,

        /// <summary>
        /// 非法isEasyWay参数
        /// </summary>
        [DataMember]
        IllegalisEasyWayparameter = 4009,

        /// <summary>
        /// 提供的图像文件不完整或者格式不正确
        /// </summary>
        [DataMember]
        Providedimagefileisincompleteorformatisincorrect = 4010,

        /// <summary>
        /// 图像分析异常
        /// </summary>
        [DataMember]
        Imageanalysisanomaly = 4011,

        /// <summary>
        /// 已经达到最大人员登记照片数
        /// </summary>
        [DataMember]
        Registrationphotosalreadyreachthemax = 4012,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly8 = 4013,

        /// <summary>
        /// img_url不能为空
        /// </summary>
        [DataMember]
        ImgUrlcannotbenull = 4014,

        /// <summary>
        /// url访问失败
        /// </summary>
        [DataMember]
        Urlaccessfailed2 = 4015,

        /// <summary>
        /// faceID参数不能为空
        /// </summary>
        [DataMember]
        FaceIdparametercannotbenull = 4016,

        /// <summary>
        /// photoID不存在
        /// </summary>
        [DataMember]
        PhotoIDnotexists = 4017,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly9 = 4018,

        /// <summary>
        /// “img_base64”和“img_url”里面必须要有一个合法的非空值
        /// </summary>
        [DataMember]
        Theremustbeonelegalandnonblankvalueinbase64Orurl = 4019,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly10 = 4020,

        /// <summary>
        /// feature参数异常
        /// </summary>
        [DataMember]
        Featureparameteranomaly = 4021,

        /// <summary>
        /// feature无效
        /// </summary>
        [DataMember]
        Featureinvalid = 4022,


        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly11 = 4024,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [DataMember]
        Databaseanomaly12 = 4025,

        /// <summary>
        /// img1_base64参数异常
        /// </summary>
        [DataMember]
        Img1Parameteranomaly = 4026,

        /// <summary>
        /// img2_base64参数异常
        /// </summary>
        [DataMember]
        Img2Parameteranomaly = 4027,

        /// <summary>
        /// img1_base64图片解析异常
        /// </summary>
        [DataMember]
        Img1Imageanalysisanomaly = 4028,

        /// <summary>
        /// img2_base64图片解析异常
        /// </summary>
        [DataMember]
        Img2Imageanalysisanomaly = 4029,

        /// <summary>
        /// 本机存储空间已满，请删除一些图片后再试
        /// </summary>
        [DataMember]
        Devicestoragespaceisfull = 4030,

        /// <summary>
        /// 该人员没有photo_id信息
        /// </summary>
        [DataMember]
        ThispersondoesnothavethephotoId = 4031,

        /// <summary>
        /// img_base64参数不能为gif图
        /// </summary>
        [DataMember]
        ImgBase64Imagecannotbegif = 4032,

        /// <summary>
        /// 非法isDeviceSavePhoto参数
        /// </summary>
        [DataMember]
        IllegalisDeviceSavePhotoparameter = 4033,

        /// <summary>
        /// 非法isLowerPhotoQuality参数
        /// </summary>
        [DataMember]
        IllegalisLowerPhotoQualityparameter = 4034,

        /// <summary>
        /// 非法isDeviceNeedGetFeature参数
        /// </summary>
        [DataMember]
        IllegalisDeviceNeedGetFeatureparameter = 4035,

        /// <summary>
        /// img_url返回的图片不能为gif图
        /// </summary>
        [DataMember]
        ImgUrlimagecannotbegif = 4036,

        /// <summary>
        /// url返回的图片不能为gif图
        /// </summary>
        [DataMember]
        Urlimagecannotbegif = 4037,

        /// <summary>
        /// base64返回的图片不能为gif图
        /// </summary>
        [DataMember]
        Base64Imagecannotbegif = 4038,

        /// <summary>
        /// 登记照大小不能超过2M
        /// </summary>
        [DataMember]
        Sizeofregistrationphotocannotexceed2M = 4039,

        /// <summary>
        /// 照片已登记，登记给其他人，请先删除之前照片，重新登记或者重新上传
        /// </summary>
        [DataMember]
        PhotoAlreadyRegisteredForAnotherPerson = 4043,


        /// <summary>
        /// 非法model参数或者数据库表异常
        /// </summary>
        [DataMember]
        IllegalmodelparameterDatabaseanomaly1 = 5007,

        /// <summary>
        /// 非法model参数或者数据库表异常
        /// </summary>
        [DataMember]
        IllegalmodelparameterDatabaseanomaly2 = 5013,

        /// <summary>
        /// unixTime参数异常
        /// </summary>
        [DataMember]
        UnixTimeparameteranomaly = 5014,

        /// <summary>
        /// unixTime格式化异常
        /// </summary>
        [DataMember]
        UnixTimetimeformaterror = 5015,

        /// <summary>
        /// length参数异常
        /// </summary>
        [DataMember]
        Lengthparameteranomaly = 5016,

        /// <summary>
        /// index参数异常
        /// </summary>
        [DataMember]
        Indexparameteranomaly = 5017,

        /// <summary>
        /// unixTime参数不能为空
        /// </summary>
        [DataMember]
        UnixTimeparametercannotbenull = 5018,




        /// <summary>
        /// 未检测到人脸
        /// </summary>
        [DataMember]
        Nofacesdetected = 8006,

        /// <summary>
        /// 检测到多张人脸
        /// </summary>
        [DataMember]
        Multiplefacesdetected = 8007,

        /// <summary>
        /// 脸部区域太小
        /// </summary>
        [DataMember]
        Faceistoosmall = 8010,

        /// <summary>
        /// FaceSDK从照片中提取特征失败
        /// </summary>
        [DataMember]
        FaceSdKfailedtoextractfeaturesfromthephoto = 8011,

        /// <summary>
        /// FaceSDK从照片中提取特征异常
        /// </summary>
        [DataMember]
        FaceSdKanomalyinextractingfeaturesfromthephoto = 8012,

        /// <summary>
        /// 脸部太大或者不全
        /// </summary>
        [DataMember]
        Faceistoolargeorisnotcomplete = 8013,

        /// <summary>
        /// 人脸反射角度太大
        /// </summary>
        [DataMember]
        Facereflectionangleistoolarge = 8014,

        /// <summary>
        /// 脸部光线太暗或者太亮
        /// </summary>
        [DataMember]
        Lightonfaceistoodarkortoobright = 8015,

        /// <summary>
        /// 脸部分辨率太低
        /// </summary>
        [DataMember]
        Faceresolutionistoolow = 8016,

        /// <summary>
        /// 脸部光线不均匀(Appendix 2 List of Available Timezone)
        /// </summary>
        [DataMember]
        LightonfaceisunevenAppendix2ListofAvailableTimezone = 8017,
        #endregion
    }
}
