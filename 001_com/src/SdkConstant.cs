/// <summary>SdkConstant 这个类用于存储使用SDK的一些公共属性</summary>
public class SdkConstant {
	/// 自有账号渠道SDK的类型
	public const int SdkType_Self = 0;
	/// UC渠道SDK的类型
	public const int SdkType_UC = 1001;
	/// 91渠道SDK的类型
	public const int SdkType_Nd91 = 1002;
	/// 移动MM渠道SDK的类型
	public const int SdkType_MM = 1003;
	/// 小米渠道SDK的类型 
	public const int SdkType_MI = 1004;
	/// 360渠道SDK的类型
	public const int SdkType_360 = 1005;
	/// 当乐渠道SDK的类型
	public const int SdkType_DL = 1006;
	/// 当游网络渠道SDK的类型
	public const int SdkType_DGC = 1007;
	/// 联网游戏渠道SDK的类型
	public const int SdkType_LW = 1008;
	/// <summary>
	/// These IDs, like those above, are values of GameInfo.instance.SdkType. They serve as switch
	/// case labels in AndroidGameSdk.getPayParam and AndroidSdkCallback.onPay, so two constants
	/// used in one switch can never share a value.
	/// </summary>
	public const int SdkType_AnZhi = 1016;
	public const int SdkType_3K = 1017;
	public const int SdkType_BaoRuan = 1020;
	public const int SdkType_CW = 1021;
	public const int SdkType_NDuo = 1022;
	/// <summary>
	/// The one channel whose successful pay callback shows an order-submitted message instead of a
	/// payment-succeeded one.
	/// </summary>
	public const int SdkType_Cooguo = 1023;
	public const int SdkType_Skymobi = 1024;
	public const int SdkType_DJ = 1025;
	public const int SdkType_Yeahyoo = 1026;
	/// <summary>
	/// With SdkType_MI, SdkType_Kugou and SdkType_gcmi, this selects the pay JSON that also carries
	/// gold balance, VIP level, player level, role and server fields.
	/// </summary>
	public const int SdkType_MI2 = 1027;
	public const int SdkType_MM2 = 1028;
	public const int SdkType_GFan = 1029;
	/// <summary>
	/// Shares the extended pay-parameter branch with the other three listed channel types, so
	/// changing that branch affects all four at once.
	/// </summary>
	public const int SdkType_Kugou = 1030;
	public const int SdkType_DJ2 = 1031;
	public const int SdkType_Chw = 1032;
	public const int SdkType_91zs = 1033;
	public const int SdkType_uc2 = 1034;
	public const int SdkType_dl2 = 1035;
	public const int SdkType_gcqh = 1036;
	/// <summary>
	/// The last member of the extended pay-parameter case group. Channels not listed there fall to
	/// the default branch, which sends only mount and tradeNo.
	/// </summary>
	public const int SdkType_gcmi = 1037;
	public const int SdkType_gcwdj = 1038;
	public const int SdkType_gcdl = 1039;
	public const int SdkType_gcoppo = 1040;
	public const int SdkType_gcaz = 1041;
	/// <summary>
	/// The highest channel ID here is 1042. The numbers 1009 to 1015 and 1018 to 1019 are skipped,
	/// and no switch depends on the IDs being contiguous.
	/// </summary>
	public const int SdkType_gcuc = 1042;

	/// 登陆方式-使用自己帐号
	public const int LoginType_Self = 1;
	/// 登陆方式-使用sdk快速登陆
	public const int LoginType_QuickSdk = 2;
	/// 登陆方式-使用sdk登陆
	public const int LoginType_Sdk = 3;
	/// 登陆方式-使用双sdk登陆
	public const int LoginType_DoubleSdk = 4;

	/// pay使用的方式-关闭支付
	public const int PayType_Close = 0;
	/// pay使用的方式-自己支付
	public const int PayType_Self = 10;
	/// pay使用的方式-SDK扣费
	public const int PayType_SdkFixed = 20;
	/// pay使用的方式-SDK支付
	public const int PayType_Sdk = 30;

	/// <summary>
	/// Consecutive zero-based indices, numbered separately from the channel, login and pay
	/// constants, so equal numbers across these groups do not conflict.
	/// </summary>
	public const int StatisticsIndex_CreatePlayer = 0;
	public const int StatisticsIndex_SelectGameServer = 1;
	public const int StatisticsIndex_InGame = 2;

	/// Json-key值 - 回调类型
	public const string JSON_TAG_CallbackType = "callbackType";
	/// Json-key值 - 回调码
	public const string JSON_TAG_Code = "code";
	/// Json-key值 - sdk类型
	public const string JSON_TAG_SdkType = "sdkType";
	/// Json-key值 - 附加串
	public const string JSON_TAG_Data = "data";
	/// Json-key值 - 账户
	public const string JSON_TAG_Account = "account";
	/// Json-key值 - 密码
	public const string JSON_TAG_Password = "password";
	/// Json-key值 - 价格
	public const string JSON_TAG_Mount = "mount";
	/// Json-key值 - 订单号
	public const string JSON_TAG_TradeNo = "tradeNo";
	/// Json-key值 - 使用SDK进入界面类型
	public const string JSON_TAG_EnterUIType = "uiType";

	/// CallbackCode在SDK的弹出窗口时值 - 弹出进度条
	public const int CODE_DIALOG_Process = 1;
	/// CallbackCode在SDK的弹出窗口时值 - 收起进度条
	public const int CODE_DIALOG_CloseProcess = 2;
	/// CallbackCode在SDK的弹出窗口时值 - 弹出错误提示框
	public const int CODE_DIALOG_Error = 3;
	
	/// CallbackCode在SDK的回调的函数中显示的是成功时值
	public const int CODE_Success = 10;
	/// CallbackCode在SDK的回调的函数中显示的是取消时值
	public const int CODE_Cancel = 11;
	/// CallbackCode在SDK的回调的函数中显示的是失败时值
	public const int CODE_Error = 12;

	/// Callback的回调类型 - 使用SDK弹出Dialog的回调
	public const string CALLBACK_TYPE_Dialog = "Dialog";
	/// Callback的回调类型 - 初始化SDK的回调
	public const string CALLBACK_TYPE_InitSDK = "InitSDK";
	/// Callback的回调类型 - 登陆SDK的回调函数
	public const string CALLBACK_TYPE_Login = "Login";
	/// Callback的回调类型 - 登出SDK的回调函数
	public const string CALLBACK_TYPE_Logout = "Logout";
	/// Callback的回调类型 - 充值的回调
	public const string CALLBACK_TYPE_Pay = "Pay";
	/// Callback的回调类型 - 使用SDK进入函数的回调
	public const string CALLBACK_TYPE_EnterUI = "EnterUI";
	/// Callback的回调类型 - 退出SDK的回调
	public const string CALLBACK_TYPE_ExitSdk = "ExitSdk";
	/// Callback的回调类型 - 获取SDK参数的回调
	public const string CALLBACK_TYPE_GetValue = "GetValue";
}
