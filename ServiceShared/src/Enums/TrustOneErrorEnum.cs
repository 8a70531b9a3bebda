using System.Runtime.Serialization;

namespace ServiceShared.Enums
{
    [DataContract]
    public enum TrustOneErrorEnum : short
    {
        /// <summary>
        /// 接口调用成功
        /// </summary>
        [EnumMember]
        InterfaceCalledSuccessfully = 0,

        #region 基础业务
        /// <summary>
        /// 未知异常
        /// </summary>
        [EnumMember]
        UnknownAnomaly = 1000,

        /// <summary>
        /// 密码错误
        /// </summary>
        [EnumMember]
        PasswordError = 1001,

        /// <summary>
        /// password参数异常
        /// </summary>
        [EnumMember]
        PassParameterAnomaly = 1002,

        /// <summary>
        /// 未设置password
        /// </summary>
        [EnumMember]
        PasswordNotSet = 1003,

        /// <summary>
        /// 设备功能已关闭
        /// </summary>
        [EnumMember]
        DeviceIsDisabledpleaseenableitfirstbeforeoperating = 1004,

        /// <summary>
        /// 设备繁忙
        /// </summary>
        [EnumMember]
        DeviceIsBusy = 1005,

        /// <summary>
        /// “XX”方法暂不支持(该方法手机与硬件支持有区分或者手机或者硬件只支持某些值，可以参考出错提示)
        /// </summary>
        [EnumMember]
        TheXxMethodIsNotSupported = 1006,
        #endregion


        #region 设置类
        /// <summary>
        /// 旧密码参数异常
        /// </summary>
        [EnumMember]
        OldPassParameterAnomaly = 2001,

        /// <summary>
        /// 新密码参数异常
        /// </summary>
        [EnumMember]
        NewPassParameterAnomaly = 2002,

        /// <summary>
        /// 密码不能为空或带空格
        /// </summary>
        [EnumMember]
        PasswordCannotBeNullOrWithBlanks = 2003,

        /// <summary>
        /// 新密码不能为空或带空格
        /// </summary>
        [EnumMember]
        Newpasswordcannotbenullorwithblanks = 2004,

        /// <summary>
        /// 旧密码错误
        /// </summary>
        [EnumMember]
        Oldpassworderror = 2005,

        /// <summary>
        /// 请先设置密码
        /// </summary>
        [EnumMember]
        Setthepasswordforthefirsttime = 2006,

        /// <summary>
        /// Config参数异常
        /// </summary>
        [EnumMember]
        Configparameteranomaly = 2007,

        /// <summary>
        /// Config类的Json格式错误
        /// </summary>
        [EnumMember]
        Formatofjsonofconfigclasserror = 2008,

        /// <summary>
        /// 非法Json参数
        /// </summary>
        [EnumMember]
        Illegaljsonparameter = 2009,

        /// <summary>
        /// Config参数不能为空
        /// </summary>
        [EnumMember]
        Configparametercannotbenull = 2013,

        /// <summary>
        /// RelaySwitch参数异常
        /// </summary>
        [EnumMember]
        RelaySwitchparameteranomaly = 2014,

        /// <summary>
        /// SerialOutMode参数异常
        /// </summary>
        [EnumMember]
        SerialOutModeparameteranomaly = 2015,

        /// <summary>
        /// SerialOutContent参数异常
        /// </summary>
        [EnumMember]
        SerialOutContentparameteranomaly = 2016,

        /// <summary>
        /// WeigenContent参数异常
        /// </summary>
        [EnumMember]
        WeigenContentparameteranomaly = 2017,

        /// <summary>
        /// showIp参数异常
        /// </summary>
        [EnumMember]
        ShowIpparameteranomaly = 2018,

        /// <summary>
        /// showDeviceKey参数异常
        /// </summary>
        [EnumMember]
        ShowDeviceKeyparameteranomaly = 2019,

        /// <summary>
        /// showPeopleNum参数异常
        /// </summary>
        [EnumMember]
        ShowPeopleNumparameteranomaly = 2020,

        /// <summary>
        /// showIp参数不能为空
        /// </summary>
        [EnumMember]
        ShowIpparametercannotbenull = 2021,

        /// <summary>
        /// showDeviceKey参数不能为空
        /// </summary>
        [EnumMember]
        ShowDeviceKeyparametercannotbenull = 2022,

        /// <summary>
        /// showPeopleNum参数不能为空
        /// </summary>
        [EnumMember]
        ShowPeopleNumparametercannotbenull = 2023,

        /// <summary>
        /// img_base64参数异常
        /// </summary>
        [EnumMember]
        ImgBase64Parameteranomaly = 2024,

        /// <summary>
        /// img_base64图片解析异常
        /// </summary>
        [EnumMember]
        ImgBase64Imageanalysisanomaly = 2025,

        /// <summary>
        /// 设置失败，设备存储空间已满，请先删除不使用的图片
        /// </summary>
        [EnumMember]
        Failedtoset = 2026,

        /// <summary>
        /// base64参数异常
        /// </summary>
        [EnumMember]
        Base64Parameteranomaly = 2027,

        /// <summary>
        /// base64图片解析异常
        /// </summary>
        [EnumMember]
        Base64Imageanalysisanomaly = 2028,

        /// <summary>
        /// orientation参数异常
        /// </summary>
        [EnumMember]
        Orientationparameteranomaly = 2029,

        /// <summary>
        /// orientation参数非法,参数只能为"up" or "down"
        /// </summary>
        [EnumMember]
        Illegalorientationparameter = 2030,

        /// <summary>
        /// 设备不支持该类型的设备信息
        /// </summary>
        [EnumMember]
        Devicedoesnotsupport = 2031,

        /// <summary>
        /// isDhcpMod参数异常
        /// </summary>
        [EnumMember]
        IsDhcpModparameteranomaly = 2032,

        /// <summary>
        /// ip参数异常
        /// </summary>
        [EnumMember]
        Ipparameteranomaly = 2033,

        /// <summary>
        /// gateway参数异常
        /// </summary>
        [EnumMember]
        Gatewayparameteranomaly = 2034,

        /// <summary>
        /// subnetMask参数异常
        /// </summary>
        [EnumMember]
        SubnetMaskparameteranomaly = 2035,

        /// <summary>
        /// dnS参数异常
        /// </summary>
        [EnumMember]
        DnSparameteranomaly = 2036,

        /// <summary>
        /// 非法isDhcpMod参数,参数只能为true or false
        /// </summary>
        [EnumMember]
        IllegalisDhcpModparameter = 2037,

        /// <summary>
        /// ip格式错误
        /// </summary>
        [EnumMember]
        Ipformaterror = 2038,

        /// <summary>
        /// gateway格式错误
        /// </summary>
        [EnumMember]
        Gatewayformaterror = 2039,

        /// <summary>
        /// subnetMask格式错误
        /// </summary>
        [EnumMember]
        SubnetMaskformaterror = 2040,

        /// <summary>
        /// dns格式错误
        /// </summary>
        [EnumMember]
        Dnsformaterror = 2041,

        /// <summary>
        /// wifiMsg参数异常
        /// </summary>
        [EnumMember]
        WifiMsgparameteranomaly = 2042,

        /// <summary>
        /// pwd参数异常
        /// </summary>
        [EnumMember]
        Pwdparameteranomaly = 2043,

        /// <summary>
        /// isDhcpMod参数不能为空
        /// </summary>
        [EnumMember]
        IsDhcpModparametercannotbenull = 2044,

        /// <summary>
        /// wifiMsg类的Json格式错误
        /// </summary>
        [EnumMember]
        FormatofjsonofwifiMsgclasserror = 2045,

        /// <summary>
        /// ip参数不能为空
        /// </summary>
        [EnumMember]
        Ipparametercannotbenull = 2046,

        /// <summary>
        /// gateway参数不能为空
        /// </summary>
        [EnumMember]
        Gatewayparametercannotbenull = 2047,

        /// <summary>
        /// dns参数不能为空
        /// </summary>
        [EnumMember]
        Dnsparametercannotbenull = 2048,

        /// <summary>
        /// timestamp参数异常
        /// </summary>
        [EnumMember]
        Timestampparameteranomaly = 2049,

        /// <summary>
        /// timestamp格式错误
        /// </summary>
        [EnumMember]
        Timestampformaterror = 2050,

        /// <summary>
        /// time参数异常
        /// </summary>
        [EnumMember]
        Timeparameteranomaly = 2051,

        /// <summary>
        /// time参数要求0-255之间的整数
        /// </summary>
        [EnumMember]
        Timerequiresintegersamong = 2052,

        /// <summary>
        /// ssId参数不能为空
        /// </summary>
        [EnumMember]
        SsIdparametercannotbenull = 2053,

        /// <summary>
        /// img参数异常
        /// </summary>
        [EnumMember]
        Imgparameteranomaly = 2054,

        /// <summary>
        /// pwd中包含非法字符
        /// </summary>
        [EnumMember]
        Illegalcharacterscontainedinpwd = 2055,

        /// <summary>
        /// 非法screenMode参数
        /// </summary>
        [EnumMember]
        IllegalscreenModeparameter = 2056,

        /// <summary>
        /// delete参数异常
        /// </summary>
        [EnumMember]
        Deleteparameteranomaly = 2057,

        /// <summary>
        /// 非法delete参数
        /// </summary>
        [EnumMember]
        Illegaldeleteparameter = 2058,

        /// <summary>
        /// isDisable参数异常
        /// </summary>
        [EnumMember]
        IsDisableparameteranomaly = 2059,

        /// <summary>
        /// 非法isDisable参数
        /// </summary>
        [EnumMember]
        IllegalisDisableparameter = 2060,

        /// <summary>
        /// url参数异常
        /// </summary>
        [EnumMember]
        Urlparameteranomaly = 2061,

        /// <summary>
        /// url访问失败
        /// </summary>
        [EnumMember]
        Urlaccessfailed1 = 2062,

        /// <summary>
        /// callbackUrl参数异常
        /// </summary>
        [EnumMember]
        CallbackUrlparameteranomaly = 2063,

        /// <summary>
        /// 请输入正确格式的URL地址
        /// </summary>
        [EnumMember]
        Pleaseinputtheurladdressincorrectformat = 2064,

        /// <summary>
        /// 非法type参数
        /// </summary>
        [EnumMember]
        Illegaltypeparameter = 2065,

        /// <summary>
        /// content不能为空(content允许填数字格式)
        /// </summary>
        [EnumMember]
        Contentcannotbenullcontentallowsnumbers = 2066,

        /// <summary>
        /// content不能为空(Wiegand格式为:content=“姓名,编码x,组别”)
        /// </summary>
        [EnumMember]
        ContentcannotbenullFormatofWiegandis = 2067,

        /// <summary>
        /// content不能为空，请输入正确的json
        /// </summary>
        [EnumMember]
        ContentcannotbenullPleaseinputthecorrectjson = 2068,

        /// <summary>
        /// ttsMod的content长度超出255
        /// </summary>
        [EnumMember]
        LengthofttsModContentexceeds255 = 2069,

        /// <summary>
        /// displayMod的content长度超出255
        /// </summary>
        [EnumMember]
        LengthofdisplayModContentexceeds255 = 2070,

        /// <summary>
        /// displayTime参数异常
        /// </summary>
        [EnumMember]
        DisplayTimeparameteranomaly = 2071,

        /// <summary>
        /// speech参数异常
        /// </summary>
        [EnumMember]
        Speechparameteranomaly = 2072,

        /// <summary>
        /// 非法displayTime参数
        /// </summary>
        [EnumMember]
        IllegaldisplayTimeparameter = 2073,

        /// <summary>
        /// systemMode参数异常
        /// </summary>
        [EnumMember]
        SystemModeparameteranomaly = 2074,

        /// <summary>
        /// 非法systemMode参数
        /// </summary>
        [EnumMember]
        IllegalsystemModeparameter = 2075,

        /// <summary>
        /// 非法isShow参数
        /// </summary>
        [EnumMember]
        IllegalisShowparameter = 2076,

        /// <summary>
        /// content不能为空
        /// </summary>
        [EnumMember]
        Contentisnull = 2077,

        /// <summary>
        /// 本地文件不存在
        /// </summary>
        [EnumMember]
        Localfilenotexists = 2078,

        /// <summary>
        /// WriteSecretKey参数异常
        /// </summary>
        [EnumMember]
        WriteSecretKeyparameteranomaly = 2079,

        /// <summary>
        /// username参数异常
        /// </summary>
        [EnumMember]
        Usernameparameteranomaly = 2080,

        /// <summary>
        /// password参数异常
        /// </summary>
        [EnumMember]
        Passwordparameteranomaly = 2081,

        /// <summary>
        /// 非法username参数
        /// </summary>
        [EnumMember]
        Illegalusernameparameter = 2082,

        /// <summary>
        /// 非法password参数
        /// </summary>
        [EnumMember]
        Illegalpasswordparameter = 2083,

        /// <summary>
        /// 非法relaySwitch参数
        /// </summary>
        [EnumMember]
        IllegalrelaySwitchparameter = 2084,

        /// <summary>
        /// 非法serialOutMode参数
        /// </summary>
        [EnumMember]
        IllegalserialOutModeparameter = 2085,

        /// <summary>
        /// 非法serialOutContent参数
        /// </summary>
        [EnumMember]
        IllegalserialOutContentparameter = 2086,

        /// <summary>
        /// 非法weigenContent参数
        /// </summary>
        [EnumMember]
        IllegalweigenContentparameter = 2087,

        /// <summary>
        /// 非法showIp参数
        /// </summary>
        [EnumMember]
        IllegalshowIpparameter = 2088,

        /// <summary>
        /// 非法showDeviceKey参数
        /// </summary>
        [EnumMember]
        IllegalshowDeviceKeyparameter = 2089,

        /// <summary>
        /// 非法showPeopleNum参数
        /// </summary>
        [EnumMember]
        IllegalshowPeopleNumparameter = 2090,

        /// <summary>
        /// isShow参数异常
        /// </summary>
        [EnumMember]
        IsShowparameteranomaly = 2091,

        /// <summary>
        /// img_url参数异常
        /// </summary>
        [EnumMember]
        ImgUrlparameteranomaly = 2092,

        /// <summary>
        /// 文件列表为空
        /// </summary>
        [EnumMember]
        WFilistisempty = 2093,

        /// <summary>
        /// content的json格式解析出错
        /// </summary>
        [EnumMember]
        Contentjsonformatanalysiserror = 2094,

        /// <summary>
        /// 串口输出失败
        /// </summary>
        [EnumMember]
        Serialportoutputfailed = 2095,

        /// <summary>
        /// screenMode参数异常
        /// </summary>
        [EnumMember]
        ScreenModeparameteranomaly = 2096,

        /// <summary>
        /// 该设备不支持此操作
        /// </summary>
        [EnumMember]
        Thisdevicedoesnotsupporttheoperation = 2097,

        /// <summary>
        /// 写入数据过大
        /// </summary>
        [EnumMember]
        Writtenindataistoolarge = 2098,

        /// <summary>
        /// 请输入正确格式的callbackUrl地址
        /// </summary>
        [EnumMember]
        PleaseinputthecallbackUrladdressincorrectformat = 2099,

        /// <summary>
        /// 非法recModeCardEnable参数
        /// </summary>
        [EnumMember]
        IllegalrecModeCardEnableparameter = 2101,

        /// <summary>
        /// 非法recModeCardFaceEnable参数
        /// </summary>
        [EnumMember]
        IllegalrecModeCardFaceEnableparameter = 2102,

        /// <summary>
        /// 非法recModeCardFaceHardware参数
        /// </summary>
        [EnumMember]
        IllegalrecModeCardFaceHardwareparameter = 2103,

        /// <summary>
        /// 非法recModeCardFaceIntf参数
        /// </summary>
        [EnumMember]
        IllegalrecModeCardFaceIntfparameter = 2104,

        /// <summary>
        /// 非法recDoubleValue参数
        /// </summary>
        [EnumMember]
        IllegalrecDoubleValueparameter = 2105,

        /// <summary>
        /// 非法recModeCardHardware参数
        /// </summary>
        [EnumMember]
        IllegalrecModeCardHardwareparameter = 2106,

        /// <summary>
        /// 非法recModeCardIntf参数
        /// </summary>
        [EnumMember]
        IllegalrecModeCardIntfparameter = 2107,

        /// <summary>
        /// 非法recModeCardPhoto参数
        /// </summary>
        [EnumMember]
        IllegalrecModeCardPhotoparameter = 2108,

        /// <summary>
        /// 非法identifyDistance参数
        /// </summary>
        [EnumMember]
        IllegalidentifyDistanceparameter = 2109,

        /// <summary>
        /// 非法recRank参数
        /// </summary>
        [EnumMember]
        IllegalrecRankparameter = 2110,

        /// <summary>
        /// 非法saveIdentifyTime参数
        /// </summary>
        [EnumMember]
        IllegalsaveIdentifyTimeparameter = 2111,

        /// <summary>
        /// 非法delayTimeForCloseDoor参数
        /// </summary>
        [EnumMember]
        IllegaldelayTimeForCloseDoorparameter = 2112,

        /// <summary>
        /// 非法multiplayerDetection参数
        /// </summary>
        [EnumMember]
        IllegalmultiplayerDetectionparameter = 2113,

        /// <summary>
        /// 非法recModeFaceEnable参数
        /// </summary>
        [EnumMember]
        IllegalrecModeFaceEnableparameter = 2114,

        /// <summary>
        /// 非法identifyScores参数
        /// </summary>
        [EnumMember]
        IllegalidentifyScoresparameter = 2115,

        /// <summary>
        /// 非法recModeIdcardFaceEnable参数
        /// </summary>
        [EnumMember]
        IllegalrecModeIdcardFaceEnableparameter = 2116,

        /// <summary>
        /// 非法recModeIdcardFaceHardware参数
        /// </summary>
        [EnumMember]
        IllegalrecModeIdcardFaceHardwareparameter = 2117,

        /// <summary>
        /// 非法recModeIdcardFaceIntf参数
        /// </summary>
        [EnumMember]
        IllegalrecModeIdcardFaceIntfparameter = 2118,

        /// <summary>
        /// 非法recCardFaceValue参数
        /// </summary>
        [EnumMember]
        IllegalrecCardFaceValueparameter = 2119,

        /// <summary>
        /// 非法displayModStrangerContent参数
        /// </summary>
        [EnumMember]
        IllegaldisplayModStrangerContentparameter = 2125,

        /// <summary>
        /// 非法displayModStrangerType参数
        /// </summary>
        [EnumMember]
        IllegaldisplayModStrangerTypeparameter = 2126,

        /// <summary>
        /// 非法recStrangerType参数
        /// </summary>
        [EnumMember]
        IllegalrecStrangerTypeparameter = 2127,

        /// <summary>
        /// 非法recStrangerTimesThreshold参数
        /// </summary>
        [EnumMember]
        IllegalrecStrangerTimesThresholdparameter = 2129,

        /// <summary>
        /// 非法ttsModStrangerContent参数
        /// </summary>
        [EnumMember]
        IllegalttsModStrangerContentparameter = 2130,

        /// <summary>
        /// 非法ttsModStrangerType参数
        /// </summary>
        [EnumMember]
        IllegalttsModStrangerTypeparameter = 2131,

        /// <summary>
        /// 非法recFailWiegandContent参数
        /// </summary>
        [EnumMember]
        IllegalrecFailWiegandContentparameter = 2133,

        /// <summary>
        /// 非法recFailWiegandType参数
        /// </summary>
        [EnumMember]
        IllegalrecFailWiegandTypeparameter = 2134,

        /// <summary>
        /// 非法recNoPerComModeContent参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerComModeContentparameter = 2135,

        /// <summary>
        /// 非法recNoPerComModeType参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerComModeTypeparameter = 2136,

        /// <summary>
        /// 非法recNoPerDisplayText1Content参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerDisplayText1Contentparameter = 2137,

        /// <summary>
        /// 非法recNoPerDisplayText1Type参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerDisplayText1Typeparameter = 2138,

        /// <summary>
        /// 非法recNoPerDisplayText2Content参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerDisplayText2Contentparameter = 2139,

        /// <summary>
        /// 非法recNoPerDisplayText2Type参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerDisplayText2Typeparameter = 2140,

        /// <summary>
        /// 非法recNoPerRelayType参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerRelayTypeparameter = 2141,

        /// <summary>
        /// 非法recNoPerTtsModeContent参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerTtsModeContentparameter = 2142,

        /// <summary>
        /// 非法recNoPerTtsModeType参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerTtsModeTypeparameter = 2143,

        /// <summary>
        /// 非法recNoPerWiegandContent参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerWiegandContentparameter = 2144,

        /// <summary>
        /// 非法recNoPerWiegandType参数
        /// </summary>
        [EnumMember]
        IllegalrecNoPerWiegandTypeparameter = 2145,

        /// <summary>
        /// 非法comModContent参数
        /// </summary>
        [EnumMember]
        IllegalcomModContentparameter = 2146,

        /// <summary>
        /// 非法comModType参数
        /// </summary>
        [EnumMember]
        IllegalcomModTypeparameter = 2147,

        /// <summary>
        /// 非法displayModContent参数
        /// </summary>
        [EnumMember]
        IllegaldisplayModContentparameter = 2148,

        /// <summary>
        /// 非法displayModType参数
        /// </summary>
        [EnumMember]
        IllegaldisplayModTypeparameter = 2149,

        /// <summary>
        /// 非法recSucDisplayText2Content参数
        /// </summary>
        [EnumMember]
        IllegalrecSucDisplayText2Contentparameter = 2150,

        /// <summary>
        /// 非法recSucDisplayText2Type参数
        /// </summary>
        [EnumMember]
        IllegalrecSucDisplayText2Typeparameter = 2151,

        /// <summary>
        /// 非法isOpenRelay参数
        /// </summary>
        [EnumMember]
        IllegalisOpenRelayparameter = 2152,

        /// <summary>
        /// 非法ttsModType参数
        /// </summary>
        [EnumMember]
        IllegalttsModTypeparameter = 2153,

        /// <summary>
        /// 非法ttsModContent参数
        /// </summary>
        [EnumMember]
        IllegalttsModContentparameter = 2154,

        /// <summary>
        /// 非法wg参数
        /// </summary>
        [EnumMember]
        Illegalwgparameter = 2155,

        /// <summary>
        /// 非法recSucWiegandContent参数
        /// </summary>
        [EnumMember]
        IllegalrecSucWiegandContentparameter = 2156,

        /// <summary>
        /// 非法recSucWiegandType参数
        /// </summary>
        [EnumMember]
        IllegalrecSucWiegandTypeparameter = 2157,

        /// <summary>
        /// 非法scrDisplayText1Content参数
        /// </summary>
        [EnumMember]
        IllegalscrDisplayText1Contentparameter = 2158,

        /// <summary>
        /// 非法scrDisplayText1Type参数
        /// </summary>
        [EnumMember]
        IllegalscrDisplayText1Typeparameter = 2159,

        /// <summary>
        /// 非法companyName参数
        /// </summary>
        [EnumMember]
        IllegalcompanyNameparameter = 2160,

        /// <summary>
        /// 非法scrDisplayText2Content参数
        /// </summary>
        [EnumMember]
        IllegalscrDisplayText2Contentparameter = 2161,

        /// <summary>
        /// 非法scrDisplayText2Type参数
        /// </summary>
        [EnumMember]
        IllegalscrDisplayText2Typeparameter = 2162,

        /// <summary>
        /// 非法slogan参数
        /// </summary>
        [EnumMember]
        Illegalsloganparameter = 2164,

        /// <summary>
        /// 非法intro参数
        /// </summary>
        [EnumMember]
        Illegalintroparameter = 2165,

        /// <summary>
        /// 非法whitelist参数
        /// </summary>
        [EnumMember]
        Illegalwhitelistparameter = 2166,

        /// <summary>
        /// 非法applicationName参数
        /// </summary>
        [EnumMember]
        IllegalapplicationNameparameter = 2167,

        /// <summary>
        /// 非法wgInput参数
        /// </summary>
        [EnumMember]
        IllegalwgInputparameter = 2168,

        /// <summary>
        /// 非法wgContent参数
        /// </summary>
        [EnumMember]
        IllegalwgContentparameter = 2169,

        /// <summary>
        /// 非法recSucRelayType参数
        /// </summary>
        [EnumMember]
        IllegalrecSucRelayTypeparameter = 2170,

        /// <summary>
        /// 非法scrImage1Url参数
        /// </summary>
        [EnumMember]
        IllegalscrImage1Urlparameter = 2171,

        /// <summary>
        /// 非法scrImage2Url参数
        /// </summary>
        [EnumMember]
        IllegalscrImage2Urlparameter = 2172,

        /// <summary>
        /// 非法bigScrUrl参数
        /// </summary>
        [EnumMember]
        IllegalbigScrUrlparameter = 2173,

        /// <summary>
        /// 非法scrDisableUrl参数
        /// </summary>
        [EnumMember]
        IllegalscrDisableUrlparameter = 2174,

        /// <summary>
        /// TTL接口冲突(Config中TTLEnable为false，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        TtLinterfaceconflicts1 = 2175,

        /// <summary>
        /// TTL接口冲突(Config中selfDefinedData为true，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        TtLinterfaceconflicts2 = 2176,

        /// <summary>
        /// TTL接口冲突(Config中xy_switch为true，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        TtLinterfaceconflicts3 = 2177,

        /// <summary>
        /// 232接口冲突(Config中_232Enable为false，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        _232interfaceconflicts1 = 2178,

        /// <summary>
        /// 232接口冲突(Config中selfDefinedData为true，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        _232Interfaceconflicts2 = 2179,

        /// <summary>
        /// 232接口冲突(Config中xy_switch为true，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        _232Interfaceconflicts3 = 2180,

        /// <summary>
        /// USB接口冲突(Config中USBEnable为false，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        UsBinterfaceconflicts1 = 2181,

        /// <summary>
        /// USB接口冲突(Config中selfDefinedData为true，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        UsBinterfaceconflicts2 = 2182,

        /// <summary>
        /// USB接口冲突(Config中xy_switch为true，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        UsBinterfaceconflicts3 = 2183,

        /// <summary>
        /// I2C接口冲突(Config中I2CEnable为false，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        I2Cinterfaceconflicts1 = 2184,

        /// <summary>
        /// I2C接口冲突(Config中selfDefinedData为true，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        I2Cinterfaceconflicts2 = 2185,

        /// <summary>
        /// I2C接口冲突(Config中xy_switch为true，无法调用输出类接口)
        /// </summary>
        [EnumMember]
        I2Cinterfaceconflicts3 = 2186,

        /// <summary>
        /// timezone参数异常
        /// </summary>
        [EnumMember]
        Timezoneparameteranomaly = 2187,

        /// <summary>
        /// languageType参数格式错误(请参考Appendix 3 List of Available Language)
        /// </summary>
        [EnumMember]
        FormatoflanguageTypeparametererror = 2188,

        /// <summary>
        /// 设备不支持语言类型(请参考Appendix 3 List of Available Language)
        /// </summary>
        [EnumMember]
        Notsupportedlanguagetype = 2189,

        /// <summary>
        /// 非法base64Enable参数
        /// </summary>
        [EnumMember]
        Illegalbase64Enableparameter = 2190,

        /// <summary>
        /// RelaySwitch参数不能为空
        /// </summary>
        [EnumMember]
        RelaySwitchparametercannotbenull = 2191,

        /// <summary>
        /// SerialOutMode参数不能为空
        /// </summary>
        [EnumMember]
        SerialOutModeparametercannotbenull = 2192,

        /// <summary>
        /// serialOutContent参数不能为空
        /// </summary>
        [EnumMember]
        serialOutContentparametercannotbenull = 2193,

        /// <summary>
        /// weigenContent参数不能为空
        /// </summary>
        [EnumMember]
        weigenContentparametercannotbenull = 2194,

        /// <summary>
        /// midnightRestartEnable参数异常
        /// </summary>
        [EnumMember]
        MidnightRestartEnableparameteranomaly = 2195,

        /// <summary>
        /// midnightRestartEnable参数不能为空
        /// </summary>
        [EnumMember]
        midnightRestartEnableparametercannotbenull = 2196,

        /// <summary>
        /// 非法midnightRestartEnable参数
        /// </summary>
        [EnumMember]
        IllegalmidnightRestartEnableparameter = 2197,

        /// <summary>
        /// 非法repeatRegEnablec参数
        /// </summary>
        [EnumMember]
        IllegalrepeatRegEnablecparameter = 2198,

        /// <summary>
        /// 非法regInterval参数
        /// </summary>
        [EnumMember]
        IllegalregIntervalparameter = 2199,

        /// <summary>
        /// 非法timezone参数
        /// </summary>
        [EnumMember]
        Illegaltimezoneparameter = 2200,

        /// <summary>
        /// timezone参数不能为空
        /// </summary>
        [EnumMember]
        timezoneparameteranomaly = 2201,

        /// <summary>
        /// 人员的编码重复
        /// </summary>
        [EnumMember]
        Personparameteranomaly1 = 2204,

        /// <summary>
        /// 人员的编码为超出int64的最大取值
        /// </summary>
        [EnumMember]
        Personparameteranomaly2 = 2205,


        /// <summary>
        /// person参数异常
        /// </summary>
        [EnumMember]
        Personparameteranomaly3 = 3001,

        /// <summary>
        /// person类的Json格式错误
        /// </summary>
        [EnumMember]
        Formatofjsonofpersonclasserror = 3002,

        /// <summary>
        /// PersonID已存在,不需要新增
        /// </summary>
        [EnumMember]
        PersonId1 = 3003,

        /// <summary>
        /// name参数不能为空，PersonID已存在
        /// </summary>
        [EnumMember]
        NameparametercannotbenullPersonIDalreadyexists1 = 3004,

        /// <summary>
        /// “name参数不能为空，PersonID已存在，但只有图片有误”
        /// </summary>
        [EnumMember]
        NameparametercannotbenullPersonIDalreadyexists2 = 3005,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly1 = 3006,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly2 = 3007,

        /// <summary>
        /// id参数不能为空
        /// </summary>
        [EnumMember]
        Idparametercannotbenull = 3008,

        /// <summary>
        /// ID不存在
        /// </summary>
        [EnumMember]
        PersonIDnotexists = 3009,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly3 = 3010,

        /// <summary>
        /// 非法face参数
        /// </summary>
        [EnumMember]
        IllegalfacePermissionparameter = 3011,

        /// <summary>
        /// 非法idCard参数
        /// </summary>
        [EnumMember]
        IllegalidCardPermissionparameter = 3012,

        /// <summary>
        /// 非法faceAndCard参数
        /// </summary>
        [EnumMember]
        IllegalfaceAndCardPermissionparameter = 3013,

        /// <summary>
        /// 非法iD参数
        /// </summary>
        [EnumMember]
        IllegaliDPermissionparameter = 3014,

        /// <summary>
        /// PersonID参数异常
        /// </summary>
        [EnumMember]
        PersonIdparameteranomaly = 3015,

        /// <summary>
        /// PersonID参数不能为空
        /// </summary>
        [EnumMember]
        PersonIdparametercannotbenull = 3016,


        /// <summary>
        /// PersonID不存在
        /// </summary>
        [EnumMember]
        PersonId2 = 3017,

        /// <summary>
        /// 显示数量过长(限制pageIndex参数最长为5位数)
        /// </summary>
        [EnumMember]
        Lengthofdisplayquantities = 3018,

        /// <summary>
        /// pageIndex为整数
        /// </summary>
        [EnumMember]
        Pageindexistheinteger = 3019,

        /// <summary>
        /// passTime参数异常
        /// </summary>
        [EnumMember]
        Passtimeparameteranomaly = 3020,

        /// <summary>
        /// passTime参数不能为空
        /// </summary>
        [EnumMember]
        PassTimeparametercannotbenull = 3021,


        /// <summary>
        /// 时间段数量不正确或者超过限制6条
        /// </summary>
        [EnumMember]
        Thenumberoftimeframeisincorrectorexceedsthelimitof6 = 3022,

        /// <summary>
        /// 时间格式不正确
        /// </summary>
        [EnumMember]
        Timeformaterror1 = 3023,

        /// <summary>
        /// 时间超过限制
        /// </summary>
        [EnumMember]
        Timeexceedsthelimit = 3024,

        /// <summary>
        /// 与时间段有关参数不正确
        /// </summary>
        [EnumMember]
        Parameteroftimeframe = 3025,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly4 = 3026,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly5 = 3027,

        /// <summary>
        /// 时间格式化异常
        /// </summary>
        [EnumMember]
        Timeformaterror2 = 3029,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly6 = 3030,

        /// <summary>
        /// startTime参数异常
        /// </summary>
        [EnumMember]
        StartTimeparameteranomaly = 3031,

        /// <summary>
        /// endTime参数异常
        /// </summary>
        [EnumMember]
        EndTimeparameteranomaly = 3032,

        /// <summary>
        /// startTime格式错误
        /// </summary>
        [EnumMember]
        StartTimeformaterror = 3033,

        /// <summary>
        /// endTime格式错误
        /// </summary>
        [EnumMember]
        EndTimeformaterror = 3034,

        /// <summary>
        /// endTime应大于startTime
        /// </summary>
        [EnumMember]
        EndTimeshouldbelargerthanstartTime = 3035,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly7 = 3036,

        /// <summary>
        /// passTime格式错误
        /// </summary>
        [EnumMember]
        Passtimeformaterror = 3037,

        /// <summary>
        /// time参数不能为空
        /// </summary>
        [EnumMember]
        Timeparametercannotbenull = 3038,

        /// <summary>
        /// PersonID不存在
        /// </summary>
        [EnumMember]
        PersonId3 = 3039,

        /// <summary>
        /// 人员数量过多
        /// </summary>
        [EnumMember]
        Toomanypersonnel = 3040,

        /// <summary>
        /// 人员已经是这一组的成员
        /// </summary>
        [EnumMember]
        FaceHasBeenRegistered = 3056,

        /// <summary>
        /// faceID参数异常
        /// </summary>
        [EnumMember]
        FaceIdparameteranomaly = 4002,

        /// <summary>
        /// PersonID不存在
        /// </summary>
        [EnumMember]
        PersonId4 = 4005,

        /// <summary>
        /// photoID不能为空
        /// </summary>
        [EnumMember]
        PhotoId = 4006,

        /// <summary>
        /// photoID已存在,不需要新增
        /// </summary>
        [EnumMember]
        PhotoIDalreadyexists = 4007,

        /// <summary>
        /// img_base64不能为空
        /// </summary>
        [EnumMember]
        ImgBase64Cannotbenull = 4008,

        /// <summary>
        /// 非法isEasyWay参数
        /// </summary>
        [EnumMember]
        IllegalisEasyWayparameter = 4009,

        /// <summary>
        /// 提供的图像文件不完整或者格式不正确
        /// </summary>
        [EnumMember]
        Providedimagefileisincompleteorformatisincorrect = 4010,

        /// <summary>
        /// 图像分析异常
        /// </summary>
        [EnumMember]
        Imageanalysisanomaly = 4011,

        /// <summary>
        /// 已经达到最大人员登记照片数
        /// </summary>
        [EnumMember]
        Registrationphotosalreadyreachthemax = 4012,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly8 = 4013,

        /// <summary>
        /// img_url不能为空
        /// </summary>
        [EnumMember]
        ImgUrlcannotbenull = 4014,

        /// <summary>
        /// url访问失败
        /// </summary>
        [EnumMember]
        Urlaccessfailed2 = 4015,

        /// <summary>
        /// faceID参数不能为空
        /// </summary>
        [EnumMember]
        FaceIdparametercannotbenull = 4016,

        /// <summary>
        /// photoID不存在
        /// </summary>
        [EnumMember]
        PhotoIDnotexists = 4017,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly9 = 4018,

        /// <summary>
        /// “img_base64”和“img_url”里面必须要有一个合法的非空值
        /// </summary>
        [EnumMember]
        Theremustbeonelegalandnonblankvalueinbase64Orurl = 4019,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly10 = 4020,

        /// <summary>
        /// feature参数异常
        /// </summary>
        [EnumMember]
        Featureparameteranomaly = 4021,

        /// <summary>
        /// feature无效
        /// </summary>
        [EnumMember]
        Featureinvalid = 4022,


        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly11 = 4024,

        /// <summary>
        /// 数据库表异常
        /// </summary>
        [EnumMember]
        Databaseanomaly12 = 4025,

        /// <summary>
        /// img1_base64参数异常
        /// </summary>
        [EnumMember]
        Img1Parameteranomaly = 4026,

        /// <summary>
        /// img2_base64参数异常
        /// </summary>
        [EnumMember]
        Img2Parameteranomaly = 4027,

        /// <summary>
        /// img1_base64图片解析异常
        /// </summary>
        [EnumMember]
        Img1Imageanalysisanomaly = 4028,

        /// <summary>
        /// img2_base64图片解析异常
        /// </summary>
        [EnumMember]
        Img2Imageanalysisanomaly = 4029,

        /// <summary>
        /// 本机存储空间已满，请删除一些图片后再试
        /// </summary>
        [EnumMember]
        Devicestoragespaceisfull = 4030,

        /// <summary>
        /// 该人员没有photo_id信息
        /// </summary>
        [EnumMember]
        ThispersondoesnothavethephotoId = 4031,

        /// <summary>
        /// img_base64参数不能为gif图
        /// </summary>
        [EnumMember]
        ImgBase64Imagecannotbegif = 4032,

        /// <summary>
        /// 非法isDeviceSavePhoto参数
        /// </summary>
        [EnumMember]
        IllegalisDeviceSavePhotoparameter = 4033,

        /// <summary>
        /// 非法isLowerPhotoQuality参数
        /// </summary>
        [EnumMember]
        IllegalisLowerPhotoQualityparameter = 4034,

        /// <summary>
        /// 非法isDeviceNeedGetFeature参数
        /// </summary>
        [EnumMember]
        IllegalisDeviceNeedGetFeatureparameter = 4035,

        /// <summary>
        /// img_url返回的图片不能为gif图
        /// </summary>
        [EnumMember]
        ImgUrlimagecannotbegif = 4036,

        /// <summary>
        /// url返回的图片不能为gif图
        /// </summary>
        [EnumMember]
        Urlimagecannotbegif = 4037,

        /// <summary>
        /// base64返回的图片不能为gif图
        /// </summary>
        [EnumMember]
        Base64Imagecannotbegif = 4038,

        /// <summary>
        /// 登记照大小不能超过2M
        /// </summary>
        [EnumMember]
        Sizeofregistrationphotocannotexceed2M = 4039,

        /// <summary>
        /// 照片已登记，登记给其他人，请先删除之前照片，重新登记或者重新上传
        /// </summary>
        [EnumMember]
        PhotoAlreadyRegisteredForAnotherPerson = 4043,


        /// <summary>
        /// 非法model参数或者数据库表异常
        /// </summary>
        [EnumMember]
        IllegalmodelparameterDatabaseanomaly1 = 5007,

        /// <summary>
        /// 非法model参数或者数据库表异常
        /// </summary>
        [EnumMember]
        IllegalmodelparameterDatabaseanomaly2 = 5013,

        /// <summary>
        /// unixTime参数异常
        /// </summary>
        [EnumMember]
        UnixTimeparameteranomaly = 5014,

        /// <summary>
        /// unixTime格式化异常
        /// </summary>
        [EnumMember]
        UnixTimetimeformaterror = 5015,

        /// <summary>
        /// length参数异常
        /// </summary>
        [EnumMember]
        Lengthparameteranomaly = 5016,

        /// <summary>
        /// index参数异常
        /// </summary>
        [EnumMember]
        Indexparameteranomaly = 5017,

        /// <summary>
        /// unixTime参数不能为空
        /// </summary>
        [EnumMember]
        UnixTimeparametercannotbenull = 5018,




        /// <summary>
        /// 未检测到人脸
        /// </summary>
        [EnumMember]
        Nofacesdetected = 8006,

        /// <summary>
        /// 检测到多张人脸
        /// </summary>
        [EnumMember]
        Multiplefacesdetected = 8007,

        /// <summary>
        /// 脸部区域太小
        /// </summary>
        [EnumMember]
        Faceistoosmall = 8010,

        /// <summary>
        /// FaceSDK从照片中提取特征失败
        /// </summary>
        [EnumMember]
        FaceSdKfailedtoextractfeaturesfromthephoto = 8011,

        /// <summary>
        /// FaceSDK从照片中提取特征异常
        /// </summary>
        [EnumMember]
        FaceSdKanomalyinextractingfeaturesfromthephoto = 8012,

        /// <summary>
        /// 脸部太大或者不全
        /// </summary>
        [EnumMember]
        Faceistoolargeorisnotcomplete = 8013,

        /// <summary>
        /// 人脸反射角度太大
        /// </summary>
        [EnumMember]
        Facereflectionangleistoolarge = 8014,

        /// <summary>
        /// 脸部光线太暗或者太亮
        /// </summary>
        [EnumMember]
        Lightonfaceistoodarkortoobright = 8015,

        /// <summary>
        /// 脸部分辨率太低
        /// </summary>
        [EnumMember]
        Faceresolutionistoolow = 8016,

        /// <summary>
        /// 脸部光线不均匀(Appendix 2 List of Available Timezone)
        /// </summary>
        [EnumMember]
        LightonfaceisunevenAppendix2ListofAvailableTimezone = 8017,
        #endregion
    }
}
