namespace PRIDALIN.Equipment.GeoCom
{
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// The numbers are the codes exchanged with the instrument. Because the type is COM-visible,
	/// renaming or renumbering a member also changes what COM clients see.
	/// </summary>
	[ComVisible(true)]
	public enum eEDM_MODE
	{
		
		EDM_MODE_NOT_USED = 0,
		
		EDM_SINGLE_TAPE = 1,
		
		EDM_SINGLE_STANDARD = 2,
		
		EDM_SINGLE_FAST = 3,
		
		EDM_SINGLE_LRANGE = 4,
		
		EDM_SINGLE_SRANGE = 5,
		
		EDM_CONT_STANDARD = 6,
		
		EDM_CONT_DYNAMIC = 7,
		
		EDM_CONT_REFLESS = 8,
		
		EDM_CONT_FAST = 9,
		
		EDM_AVERAGE_IR = 10,
		
		EDM_AVERAGE_SR = 11,
		
		EDM_AVERAGE_LR = 12,
	}
	
	/// <summary>
	/// Parameters are grouped by sensor in blocks of 100: H1 is 100, V1 200, H2 300, V2 400, INCL
	/// 500, H3 1100, V3 1200, H4 1300, V4 1400. Inside a block, _R is +0, _ACC +1, _EVAL_ERR +20,
	/// _EXP_CNT +50 and _MAX_PIX_VAL +70. For example, V3_EXP_CNT = 1200 + 50 = 1250.
	/// </summary>
	[ComVisible(true)]
	public enum eANG_PARAM
	{
		
		H_R = 0,
		
		V_R = 1,
		
		ANGLE_ACC = 2,
		
		D_ANG_EXP_CNT = 3,
		
		D_ANG_HW_MODE = 4,
		
		ANGLE_AP_ACC = 5,
		
		FINE_PEAK_TOL = 6,
		
		DIAM_MEAS = 7,
		
		ANGLE_UADC_REF = 8,
		
		ANGLE_LADC_REF = 9,
		
		WOBBLE_ERR = 10,
		
		SERVICE_CODE = 11,
		
		FINE_MEAS_METH = 12,
		
		ANG_PIC_LEN = 13,
		
		/// <summary>
		/// These inclinometer values sit at 20 to 32, apart from the INCL block at 500.
		/// </summary>
		L_R = 20,
		
		C_R = 21,
		
		INCLIN_ACC = 22,
		
		D_INCL_EXP_CNT = 23,
		
		D_INCL_HW_MODE = 24,
		
		D_INCL_AP_ACC = 25,
		
		DAMP_MODE_ON = 26,
		
		INCL_HZ_MOVE = 27,
		
		INCL_UADC_REF = 28,
		
		INCL_LADC_REF = 29,
		
		INCL_EXP_OFFS = 30,
		
		INCL_NOM_EXP_OFFS = 31,
		
		INCL_PIC_LEN = 32,
		
		H1_R = 100,
		
		H1_ACC = 101,
		
		H1_EVAL_ERR = 120,
		
		H1_DRV_ERR = 121,
		
		H1_EX_AMPL = 122,
		
		H1_EX_PHASE = 123,
		
		H1_NOISE_VALUE = 124,
		
		H1_NOISE = 125,
		
		H1_DIAM_TAP_OFFS = 126,
		
		H1_EXP_CNT = 150,
		
		H1_THRES = 151,
		
		H1_PEAK_CNT = 152,
		
		H1_FPEAK_CNT = 153,
		
		H1_AUTO_ILL = 154,
		
		H1_EXP_LEN = 155,
		
		H1_NOM_EXP_VAL = 156,
		
		H1_MED_PK_DIFF = 157,
		
		H1_CALC_PK_DIFF = 158,
		
		H1_DATA_RATE = 159,
		
		H1_EXP_CODE = 160,
		
		H1_MUX_CODE = 161,
		
		H1_SHIFT_CODE = 162,
		
		H1_CALC_THRES = 163,
		
		H1_MAX_PIX_VAL = 170,
		
		H1_MIN_PIX_VAL = 171,
		
		H1_PIC_MAX_TRO = 172,
		
		H1_FRM_THRES = 173,
		
		H1_OVSHT_CNT = 174,
		
		H1_PIC_AREA = 175,
		
		H1_PIC_START = 176,
		
		H1_DARK_VALUE = 177,
		
		V1_R = 200,
		
		V1_ACC = 201,
		
		V1_EVAL_ERR = 220,
		
		V1_DRV_ERR = 221,
		
		V1_EX_AMPL = 222,
		
		V1_EX_PHASE = 223,
		
		V1_NOISE_VALUE = 224,
		
		V1_NOISE = 225,
		
		V1_DIAM_TAP_OFFS = 226,
		
		V1_EXP_CNT = 250,
		
		V1_THRES = 251,
		
		V1_PEAK_CNT = 252,
		
		V1_FPEAK_CNT = 253,
		
		V1_AUTO_ILL = 254,
		
		V1_EXP_LEN = 255,
		
		V1_NOM_EXP_VAL = 256,
		
		V1_MED_PK_DIFF = 257,
		
		V1_CALC_PK_DIFF = 258,
		
		V1_DATA_RATE = 259,
		
		V1_EXP_CODE = 260,
		
		V1_MUX_CODE = 261,
		
		V1_SHIFT_CODE = 262,
		
		V1_CALC_THRES = 263,
		
		V1_MAX_PIX_VAL = 270,
		
		V1_MIN_PIX_VAL = 271,
		
		V1_PIC_MAX_TRO = 272,
		
		V1_FRM_THRES = 273,
		
		V1_OVSHT_CNT = 274,
		
		V1_PIC_AREA = 275,
		
		V1_PIC_START = 276,
		
		V1_DARK_VALUE = 277,
		
		H2_R = 300,
		
		H2_ACC = 301,
		
		H2_EVAL_ERR = 320,
		
		H2_DRV_ERR = 321,
		
		H2_EX_AMPL = 322,
		
		H2_EX_PHASE = 323,
		
		H2_NOISE_VALUE = 324,
		
		H2_NOISE = 325,
		
		H2_DIAM_TAP_OFFS = 326,
		
		H2_EXP_CNT = 350,
		
		H2_THRES = 351,
		
		H2_PEAK_CNT = 352,
		
		H2_FPEAK_CNT = 353,
		
		H2_AUTO_ILL = 354,
		
		H2_EXP_LEN = 355,
		
		H2_NOM_EXP_VAL = 356,
		
		H2_MED_PK_DIFF = 357,
		
		H2_CALC_PK_DIFF = 358,
		
		H2_DATA_RATE = 359,
		
		H2_EXP_CODE = 360,
		
		H2_MUX_CODE = 361,
		
		H2_SHIFT_CODE = 362,
		
		H2_CALC_THRES = 363,
		
		H2_MAX_PIX_VAL = 370,
		
		H2_MIN_PIX_VAL = 371,
		
		H2_PIC_MAX_TRO = 372,
		
		H2_FRM_THRES = 373,
		
		H2_OVSHT_CNT = 374,
		
		H2_PIC_AREA = 375,
		
		/// <summary>
		/// In the H2 and V2 blocks, DARK_VALUE is +76 and PIC_START is +77. H1, V1 and H3 to V4 use
		/// the opposite order, so these two offsets cannot be derived from the block base alone.
		/// </summary>
		H2_DARK_VALUE = 376,
		
		H2_PIC_START = 377,
		
		V2_R = 400,
		
		V2_ACC = 401,
		
		V2_EVAL_ERR = 420,
		
		V2_DRV_ERR = 421,
		
		V2_EX_AMPL = 422,
		
		V2_EX_PHASE = 423,
		
		V2_NOISE_VALUE = 424,
		
		V2_NOISE = 425,
		
		V2_DIAM_TAP_OFFS = 426,
		
		V2_EXP_CNT = 450,
		
		V2_THRES = 451,
		
		V2_PEAK_CNT = 452,
		
		V2_FPEAK_CNT = 453,
		
		V2_AUTO_ILL = 454,
		
		V2_EXP_LEN = 455,
		
		V2_NOM_EXP_VAL = 456,
		
		V2_MED_PK_DIFF = 457,
		
		V2_CALC_PK_DIFF = 458,
		
		V2_DATA_RATE = 459,
		
		V2_EXP_CODE = 460,
		
		V2_MUX_CODE = 461,
		
		V2_SHIFT_CODE = 462,
		
		V2_CALC_THRES = 463,
		
		V2_MAX_PIX_VAL = 470,
		
		V2_MIN_PIX_VAL = 471,
		
		V2_PIC_MAX_TRO = 472,
		
		V2_FRM_THRES = 473,
		
		V2_OVSHT_CNT = 474,
		
		V2_PIC_AREA = 475,
		
		V2_DARK_VALUE = 476,
		
		V2_PIC_START = 477,
		
		/// <summary>
		/// The INCL block does not use the H/V layout. L and C alternate as _R/_ACC pairs at 500 to
		/// 503. The pixel and exposure entries from 550 on do follow the same +50/+70 offsets.
		/// </summary>
		INCL_L_R = 500,
		
		INCL_L_ACC = 501,
		
		INCL_C_R = 502,
		
		INCL_C_ACC = 503,
		
		INCL_DEVICE = 504,
		
		INCL_STO_LEN = 505,
		
		INCL_STO_CROSS = 506,
		
		INCL_STO_H0 = 507,
		
		INCL_STO_RADIUS = 508,
		
		INCL_LAST_LEN = 509,
		
		INCL_LAST_CROSS = 510,
		
		INCL_LAST_H0 = 511,
		
		INCL_LAST_RADIUS = 512,
		
		INCL_ACT_ACC_LEV = 513,
		
		INCL_ACC_L0 = 515,
		
		INCL_ACC_L1 = 516,
		
		INCL_ACC_L2 = 517,
		
		INCL_EVAL_ERR = 520,
		
		INCL_DRV_ERR = 521,
		
		INCL_L_DEF_FAC = 522,
		
		INCL_C_DEF_FAC = 523,
		
		INCL_L_FAC = 524,
		
		INCL_C_FAC = 525,
		
		INCL_SWING_AMPL = 526,
		
		INCL_SWING_FREQ = 527,
		
		INCL_CROSS_SPACE = 528,
		
		INCL_MAGN_FAC = 529,
		
		INCL_TAN_GAMMA = 530,
		
		INCL_AXIS_TILT = 531,
		
		INCL_MEAN_CENTER = 532,
		
		INCL_CROSS_CORR = 533,
		
		INCL_CORR_PATH = 534,
		
		INCL_CORR_BASIS = 535,
		
		INCL_CORR_STEP = 536,
		
		INCL_CORR_AKTIV = 537,
		
		INCL_PDIFF_TOL20 = 538,
		
		INCL_PDIFF_TOL32 = 539,
		
		INCL_PDIFF_TOL43 = 540,
		
		INCL_PDIFF_TOL64 = 541,
		
		INCL_EXP_CNT = 550,
		
		INCL_THRES = 551,
		
		INCL_PEAK_CNT = 552,
		
		INCL_FPEAK_CNT = 553,
		
		INCL_AUTO_ILL = 554,
		
		INCL_EXP_LEN = 555,
		
		INCL_NOM_EXP_VAL = 556,
		
		INCL_MED_PK_DIFF = 557,
		
		INCL_CALC_PK_DIFF = 558,
		
		INCL_DATA_RATE = 559,
		
		INCL_EXP_CODE = 560,
		
		INCL_MUX_CODE = 561,
		
		INCL_SHIFT_CODE = 562,
		
		INCL_CALC_THRES = 563,
		
		INCL_MAX_PIX_VAL = 570,
		
		INCL_MIN_PIX_VAL = 571,
		
		INCL_PIC_MAX_TRO = 572,
		
		INCL_FRM_THRES = 573,
		
		INCL_OVSHT_CNT = 574,
		
		INCL_PIC_AREA = 575,
		
		INCL_PIC_START = 576,
		
		INCL_DARK_VALUE = 577,
		
		INCL_L_RAW_INDEX = 580,
		
		INCL_C_RAW_INDEX = 581,
		
		INCL_L_FINE_INDEX = 582,
		
		INCL_C_FINE_INDEX = 583,
		
		INCL_L_INDEX_TEMP = 584,
		
		INCL_C_INDEX_TEMP = 585,
		
		INCL_DELTA_TEMP = 586,
		
		INCL_L_FAC_TEMP = 587,
		
		INCL_C_FAC_TEMP = 588,
		
		INCL_L_ON_C = 589,
		
		INCL_C_ON_L = 590,
		
		INCL_L_TEMP_DRIFT_FAC = 591,
		
		INCL_C_TEMP_DRIFT_FAC = 592,
		
		INCL_PLANE_TIME_RANGE = 593,
		
		ANG_SW_VERS = 900,
		
		ANG_JU_CTR_FL = 901,
		
		/// <summary>
		/// The H3 to V4 blocks have no NOISE_VALUE or NOISE entries and put DIAM_TAP_OFFS at +24,
		/// where H1 to V2 use +26.
		/// </summary>
		H3_R = 1100,
		
		H3_ACC = 1101,
		
		H3_EVAL_ERR = 1120,
		
		H3_DRV_ERR = 1121,
		
		H3_EX_AMPL = 1122,
		
		H3_EX_PHASE = 1123,
		
		H3_DIAM_TAP_OFFS = 1124,
		
		H3_EXP_CNT = 1150,
		
		H3_THRES = 1151,
		
		H3_PEAK_CNT = 1152,
		
		H3_FPEAK_CNT = 1153,
		
		H3_AUTO_ILL = 1154,
		
		H3_EXP_LEN = 1155,
		
		H3_NOM_EXP_VAL = 1156,
		
		H3_MED_PK_DIFF = 1157,
		
		H3_CALC_PK_DIFF = 1158,
		
		H3_DATA_RATE = 1159,
		
		H3_EXP_CODE = 1160,
		
		H3_MUX_CODE = 1161,
		
		H3_SHIFT_CODE = 1162,
		
		H3_CALC_THRES = 1163,
		
		H3_MAX_PIX_VAL = 1170,
		
		H3_MIN_PIX_VAL = 1171,
		
		H3_PIC_MAX_TRO = 1172,
		
		H3_FRM_THRES = 1173,
		
		H3_OVSHT_CNT = 1174,
		
		H3_PIC_AREA = 1175,
		
		H3_PIC_START = 1176,
		
		H3_DARK_VALUE = 1177,
		
		V3_R = 1200,
		
		V3_ACC = 1201,
		
		V3_EVAL_ERR = 1220,
		
		V3_DRV_ERR = 1221,
		
		V3_EX_AMPL = 1222,
		
		V3_EX_PHASE = 1223,
		
		V3_DIAM_TAP_OFFS = 1224,
		
		V3_EXP_CNT = 1250,
		
		V3_THRES = 1251,
		
		V3_PEAK_CNT = 1252,
		
		V3_FPEAK_CNT = 1253,
		
		V3_AUTO_ILL = 1254,
		
		V3_EXP_LEN = 1255,
		
		V3_NOM_EXP_VAL = 1256,
		
		V3_MED_PK_DIFF = 1257,
		
		V3_CALC_PK_DIFF = 1258,
		
		V3_DATA_RATE = 1259,
		
		V3_EXP_CODE = 1260,
		
		V3_MUX_CODE = 1261,
		
		V3_SHIFT_CODE = 1262,
		
		V3_CALC_THRES = 1263,
		
		V3_MAX_PIX_VAL = 1270,
		
		V3_MIN_PIX_VAL = 1271,
		
		V3_PIC_MAX_TRO = 1272,
		
		V3_FRM_THRES = 1273,
		
		V3_OVSHT_CNT = 1274,
		
		V3_PIC_AREA = 1275,
		
		V3_PIC_START = 1276,
		
		V3_DARK_VALUE = 1277,
		
		H4_R = 1300,
		
		H4_ACC = 1301,
		
		H4_EVAL_ERR = 1320,
		
		H4_DRV_ERR = 1321,
		
		H4_EX_AMPL = 1322,
		
		H4_EX_PHASE = 1323,
		
		H4_DIAM_TAP_OFFS = 1324,
		
		H4_EXP_CNT = 1350,
		
		H4_THRES = 1351,
		
		H4_PEAK_CNT = 1352,
		
		H4_FPEAK_CNT = 1353,
		
		H4_AUTO_ILL = 1354,
		
		H4_EXP_LEN = 1355,
		
		H4_NOM_EXP_VAL = 1356,
		
		H4_MED_PK_DIFF = 1357,
		
		H4_CALC_PK_DIFF = 1358,
		
		H4_DATA_RATE = 1359,
		
		H4_EXP_CODE = 1360,
		
		H4_MUX_CODE = 1361,
		
		H4_SHIFT_CODE = 1362,
		
		H4_CALC_THRES = 1363,
		
		H4_MAX_PIX_VAL = 1370,
		
		H4_MIN_PIX_VAL = 1371,
		
		H4_PIC_MAX_TRO = 1372,
		
		H4_FRM_THRES = 1373,
		
		H4_OVSHT_CNT = 1374,
		
		H4_PIC_AREA = 1375,
		
		H4_PIC_START = 1376,
		
		H4_DARK_VALUE = 1377,
		
		V4_R = 1400,
		
		V4_ACC = 1401,
		
		V4_EVAL_ERR = 1420,
		
		V4_DRV_ERR = 1421,
		
		V4_EX_AMPL = 1422,
		
		V4_EX_PHASE = 1423,
		
		V4_DIAM_TAP_OFFS = 1424,
		
		V4_EXP_CNT = 1450,
		
		V4_THRES = 1451,
		
		V4_PEAK_CNT = 1452,
		
		V4_FPEAK_CNT = 1453,
		
		V4_AUTO_ILL = 1454,
		
		V4_EXP_LEN = 1455,
		
		V4_NOM_EXP_VAL = 1456,
		
		V4_MED_PK_DIFF = 1457,
		
		V4_CALC_PK_DIFF = 1458,
		
		V4_DATA_RATE = 1459,
		
		V4_EXP_CODE = 1460,
		
		V4_MUX_CODE = 1461,
		
		V4_SHIFT_CODE = 1462,
		
		V4_CALC_THRES = 1463,
		
		V4_MAX_PIX_VAL = 1470,
		
		V4_MIN_PIX_VAL = 1471,
		
		V4_PIC_MAX_TRO = 1472,
		
		V4_FRM_THRES = 1473,
		
		V4_OVSHT_CNT = 1474,
		
		V4_PIC_AREA = 1475,
		
		V4_PIC_START = 1476,
		
		V4_DARK_VALUE = 1477,
		
		/// <summary>
		/// Greater than every other member here (V4_DARK_VALUE is 1477).
		/// </summary>
		PARAM_TAB_END = 1479,
	}
	
	/// <summary>
	/// The tens digit selects the sensor, in the same order as eANG_PARAM (H1 10, V1 20, H2 30, V2
	/// 40, INCL 50, H3 110 … V4 140). The units digit selects the table: ARR_TAB 0, CODE_TAB 1,
	/// PIXEL 2, PEAKS 3, APEAKS 4.
	/// </summary>
	[ComVisible(true)]
	public enum eANG_PARAM_SET
	{
		
		H1_ARR_TAB = 10,
		
		H1_CODE_TAB = 11,
		
		H1_PIXEL = 12,
		
		H1_PEAKS = 13,
		
		H1_APEAKS = 14,
		
		V1_ARR_TAB = 20,
		
		V1_CODE_TAB = 21,
		
		V1_PIXEL = 22,
		
		V1_PEAKS = 23,
		
		V1_APEAKS = 24,
		
		H2_ARR_TAB = 30,
		
		H2_CODE_TAB = 31,
		
		H2_PIXEL = 32,
		
		H2_PEAKS = 33,
		
		H2_APEAKS = 34,
		
		V2_ARR_TAB = 40,
		
		V2_CODE_TAB = 41,
		
		V2_PIXEL = 42,
		
		V2_PEAKS = 43,
		
		V2_APEAKS = 44,
		
		/// <summary>
		/// The INCL group has no ARR_TAB or CODE_TAB. Its units digits 4 to 6 are GRP_CTR, GROUP
		/// and CORR_TAB rather than APEAKS.
		/// </summary>
		INCL_PIXEL = 52,
		
		INCL_PEAKS = 53,
		
		INCL_GRP_CTR = 54,
		
		INCL_GROUP = 55,
		
		INCL_CORR_TAB = 56,
		
		H3_ARR_TAB = 110,
		
		H3_CODE_TAB = 111,
		
		H3_PIXEL = 112,
		
		H3_PEAKS = 113,
		
		H3_APEAKS = 114,
		
		V3_ARR_TAB = 120,
		
		V3_CODE_TAB = 121,
		
		V3_PIXEL = 122,
		
		V3_PEAKS = 123,
		
		V3_APEAKS = 124,
		
		H4_ARR_TAB = 130,
		
		H4_CODE_TAB = 131,
		
		H4_PIXEL = 132,
		
		H4_PEAKS = 133,
		
		H4_APEAKS = 134,
		
		V4_ARR_TAB = 140,
		
		V4_CODE_TAB = 141,
		
		V4_PIXEL = 142,
		
		V4_PEAKS = 143,
		
		V4_APEAKS = 144,
		
		/// <summary>
		/// One greater than V4_APEAKS (144).
		/// </summary>
		PARAM_SET_TAB_END = 145,
	}
	
	/// <summary>
	/// Each single sensor has its own bit (1, 2, 4, 8, 16, 256 … 2048). The group members further
	/// down are ORs of these bits, so test a single sensor with a bitwise AND, not with equality.
	/// </summary>
	[ComVisible(true)]
	public enum eANG_SENSOR
	{
		
		ANG_H1_SENS = 1,
		
		ANG_V1_SENS = 2,
		
		ANG_H2_SENS = 4,
		
		ANG_V2_SENS = 8,
		
		ANG_INCL_SENS = 16,
		
		ANG_H3_SENS = 256,
		
		ANG_V3_SENS = 512,
		
		ANG_H4_SENS = 1024,
		
		ANG_V4_SENS = 2048,
		
		/// <summary>
		/// 5 = ANG_H1_SENS (1) | ANG_H2_SENS (4), and ANG_V_SENS 10 = 2 | 8.
		/// </summary>
		ANG_H_SENS = 5,
		
		ANG_V_SENS = 10,
		
		/// <summary>
		/// 1280 = ANG_H3_SENS (256) | ANG_H4_SENS (1024), and ANG_VB_SENS 2560 = 512 | 2048.
		/// </summary>
		ANG_HB_SENS = 1280,
		
		ANG_VB_SENS = 2560,
		
		/// <summary>
		/// 1285 = ANG_H_SENS (5) | ANG_HB_SENS (1280), covering H1 to H4. ANG_4V_SENS 2570 is 10 |
		/// 2560 in the same way.
		/// </summary>
		ANG_4H_SENS = 1285,
		
		ANG_4V_SENS = 2570,
	}
	
	[ComVisible(true)]
	public enum eAUT_ATRMODE
	{
		
		AUT_POSITION = 0,
		
		AUT_TARGET = 1,
	}
	
	[ComVisible(true)]
	public enum eAUT_CALIB_ID
	{
		
		AUT_CALIB_NONE = 0,
		
		AUT_CALIB_FREQ = 1,
		
		AUT_CALIB_FKT = 2,
		
		AUT_CALIB_RUNIN = 3,
		
		AUT_CALIB_CTRL = 4,
	}
	
	[ComVisible(true)]
	public enum eAUT_ADJMODE
	{
		
		AUT_NORM_MODE = 0,
		
		AUT_POINT_MODE = 1,
		
		AUT_DEFINE_MODE = 2,
	}
	
	[ComVisible(true)]
	public enum eAUT_LOCK_STATUS
	{
		
		AUT_LOCKED_OUT = 0,
		
		AUT_LOCKED_IN = 1,
	}
	
	[ComVisible(true)]
	public enum eATA_MEAS_MODE
	{
		
		ATA_SEARCH = 0,
		
		ATA_MEAS = 1,
		
		ATA_TRACKING = 2,
		
		ATA_LOCK_IN = 3,
		
		ATA_CONTSEARCH = 4,
		
		ATA_RETRYSEARCH = 5,
	}
	
	/// <summary>
	/// Each calibration step has a block of 100 that starts at (eAUT_CALIB_ID − 1) × 100. For
	/// example, AUT_CALIB_RUNIN 3 gives 200. The block's status code is always at +0.
	/// </summary>
	[ComVisible(true)]
	public enum eAUT_RESULT_ID
	{
		// Calibration: 1. measure frequency
		
		AUT_FREQ_RCT = 0,		// Result status code
		
		AUT_FREQ_FREQH = 1,		// Resonance frequency in horizontal direction
		
		AUT_FREQ_FREQV = 2,		// Resonance frequency in vertical direction
		
		AUT_FREQ_VELH = 3,		// Velocity in horizontal direction
		
		AUT_FREQ_VELV = 4,		// Velocity in vertical direction
		
		// Calibration: 2. measure transfer function
		
		AUT_FKT_RCT = 100,		// Result status code
		
		AUT_FKT_VMINH = 101,	// Minimal velocity in horizontal direction
		
		AUT_FKT_VMAXH = 102,	// Maximal velocity in horizontal direction
		
		AUT_FKT_VMEANH = 103,	// Mean velocity in horizontal direction
		
		AUT_FKT_ANGERRORH = 104,// Equipment specific angle pseudo error
		
		/// <summary>
		/// Vertical results repeat the horizontal ones at +10, so 101 pairs with 111.
		/// </summary>
		AUT_FKT_VMINV = 111,	// Minimal velocity in vertical direction
		
		AUT_FKT_VMAXV = 112,	// Maximal velocity in vertical direction
		
		AUT_FKT_VMEANV = 113,	// Mean velocity in vertical direction
		
		AUT_FKT_ANGERRORV = 114,// Equipment specific angle pseudo error
		
		// Calibration: 3. run in motors
		
		AUT_RUNIN_RCT = 200,	// Result status code
		
		AUT_RUNIN_TEMPH1 = 201,	// Temperature in horizontal axis for detector A
		
		AUT_RUNIN_TEMPH2 = 202,	// Temperature in horizontal axis for detector B
		
		AUT_RUNIN_TEMPV1 = 203,	// Temperature in vertical axis for detector A
		
		AUT_RUNIN_TEMPV2 = 204,	// Temperature in vertical axis for detector B
		
		AUT_RUNIN_OUTH1 = 205,	// Deviation from setpoint in horizontal axis for detector A
		
		AUT_RUNIN_OUTH2 = 206,	// Deviation from setpoint in horizontal axis for detector B
		
		AUT_RUNIN_OUTV1 = 207,	// Deviation from setpoint in vertical axis for detector A
		
		AUT_RUNIN_OUTV2 = 208,	// Deviation from setpoint in vertical axis for detector B
		
		AUT_RUNIN_SWPVELH = 210,// Velocity in horizontal axis
		
		AUT_RUNIN_SWPDVELH= 211,// Delta velocity within the velocity range in horizontal axis
		
		AUT_RUNIN_SWPFREQH= 212,// Frequency in horizontal axis
		
		AUT_RUNIN_SWPTEMPH= 213,// Temperature variation in horizontal axis
		
		AUT_RUNIN_SWPVELV = 214,// Velocity in vertical axis
		
		AUT_RUNIN_SWPDVELV= 215,// Delta velocity within the velocity range in horizontal axis
		
		AUT_RUNIN_SWPFREQV= 216,// Frequency in vertical axis
		
		AUT_RUNIN_SWPTEMPV= 217,// Temperature variation in vertical axis
		
		/// <summary>
		/// Pulse widths use 220 to 225: horizontal mean/min/max, then vertical in the same order.
		/// </summary>
		AUT_RUNIN_PULSMEANH = 220,// Mean pulse width in horizontal axis
		
		AUT_RUNIN_PULSMINH = 221,// Minimal pulse width in horizontal axis
		
		AUT_RUNIN_PULSMAXH = 222,// Maximal pulse width in horizontal axis
		
		AUT_RUNIN_PULSMEANV = 223,// Mean pulse width in vertical axis
		
		AUT_RUNIN_PULSMINV = 224,// Minimal pulse width in vertical axis
		
		AUT_RUNIN_PULSMAXV = 225,// Maximal pulse width in vertical axis
		
		// Calibration: 4. check controller
		
		AUT_CTRL_RCT = 300,		// Reult status code
	}
	
	[ComVisible(true)]
	public enum eAUT_SERVICE_MODE
	{
		
		AUT_FRICTION = 0,
		
		AUT_GEARTEST = 1,
		
		AUT_AUTOMATIC = 2,
		
		AUT_CALIBMEAS = 3,
		
		AUT_FREQCALIB2 = 4,
		
		AUT_MOTFKT = 5,
		
		AUT_RUNIN = 6,
		
		AUT_MOTSLIPCLUTCH = 10,
	}
	
	[ComVisible(true)]
	public enum eAUT_CALIBSCAN_TYPE
	{
		
		AUT_CS_SMALL = 0,
		
		AUT_CS_MEDIUM = 1,
		
		AUT_CS_LARGE = 2,
		
		AUT_CS_DEFAULT = 3,
	}
	
	[ComVisible(true)]
	public enum eAUT_POSMODE
	{
		
		AUT_NORMAL = 0,
		
		AUT_PRECISE = 1,
	}
	
	[ComVisible(true)]
	public enum eAUT_DEVTYPE
	{
		
		NO_MOTOR = 0,
		
		MOTOR = 1,
		
		ATR = 2,
	}
	
	[ComVisible(true)]
	public enum eBMM_COLOR
	{
		
		BMM_COLOR_NONE = 0,
		
		BMM_COLOR_RED = 1,
		
		BMM_COLOR_GREEN = 2,
		
		BMM_COLOR_YELLOW = 3,
		
		BMM_COLOR_BLUE = 4,
	}
	
	[ComVisible(true)]
	public enum eBMM_MMI_MODULE
	{
		
		BMM_NO_MMI_MOD = 0,
		
		BMM_MMI_MOD1 = 1,
		
		BMM_MMI_MOD2 = 2,
		
		/// <summary>
		/// 3 is MOD1 (1) | MOD2 (2), meaning both modules.
		/// </summary>
		BMM_MMI_MOD1_2 = 3,
	}
	
	[ComVisible(true)]
	public enum eCNF_CONFIG_TYPE
	{
		
		CNF_CONFIG_DEFAULT = 0,
		
		CNF_CONFIG_USER = 1,
	}
	
	[ComVisible(true)]
	public enum eCOLLI_POSITION
	{
		
		UP = 0,
		
		DOWN = 1,
		
		LEFT_ = 2,
		
		RIGHT_ = 3,
	}
	
	[ComVisible(true)]
	public enum eCSV_PORT
	{
		CSV_PORT_0 = 0,
		CSV_PORT_1 = 1,
		CSV_PORT_2 = 2,
		CSV_PORT_3 = 3,
		CSV_PORT_4 = 4,
	}
	
	/// <summary>
	/// This type has no ComVisible attribute, so its COM visibility follows the assembly default,
	/// unlike the marked enums around it.
	/// </summary>
	public enum eCSV_VERSION_TYPE
	{
		CSV_VERSION_FW = 0,
		CSV_VERSION_EFI = 1,
		CSV_VERSION_EFI_LDR = 2,
		CSV_VERSION_EBOOT = 3,
		CSV_VERSION_XLDR = 4,
		CSV_VERSION_WINCE = 5,
		CSV_VERSION_CHAIN = 6,
	}
	
	[ComVisible(true)]
	public enum eCSV_BATTERY
	{
		CSV_BATTERY_EXTERNAL_1 = 0,
		CSV_BATTERY_EXTERNAL_2 = 1,
		CSV_BATTERY_INTERNAL_1 = 2,
		CSV_BATTERY_INTERNAL_2 = 3,
		CSV_BATTERY_NONE = 4, // returned, if no battery is detected
	}
	
	[ComVisible(true)]
	public enum eCSV_OPTION
	{
		CSV_OPTION_INT_MEMORY = 0, //Important! Existance of internal memory
		CSV_OPTION_PPS_EVENT = 1,
		CSV_OPTION_ADD_KEYBOARD_DISPLAY = 2,
		CSV_OPTION_EGL = 3,
		CSV_OPTION_CSC_HOTSHOE = 4,
		CSV_OPTION_CSC_BLUETOOTH = 5,
	}
	
	[ComVisible(true)]
	public enum eCSV_DEVICETYPE
	{
		CSV_DEVICE_INTERNAL = 0,
		CSV_DEVICE_PCPARD = 1,
		CSV_DEVICE_SYSTEMMEMORY = 2,
		CSV_DEVICE_APPLICATIONMEMORY = 3,
		CSV_DEVICE_SDCARD = 4,
		CSV_DEVICE_USBMEMORY = 5,
	}
	
	/// <summary>
	/// Ordinary object kinds use 1 to 11. The extra job kinds use 0x100 (256) and 0x200 (512) so
	/// that they stay clear of that range. Keep new low values below 256.
	/// </summary>
	[ComVisible(true)]
	public enum eCSV_OBJECTTYPE
	{
		CSV_OBJECT_JOBS = 0,
		CSV_OBJECT_DTMJOBS = 0x100,
		CSV_OBJECT_ROADJOBS = 0x200,
		CSV_OBJECT_CONFIGURATIONSETS = 1,
		CSV_OBJECT_COORDINATESYSTEMS = 2,
		CSV_OBJECT_ANTENNAINFORMATION = 3,
		CSV_OBJECT_CODELISTS = 4,
		CSV_OBJECT_FIRMWARE = 5,
		CSV_OBJECT_SYSTEMFIRMWARETEXT = 6,
		CSV_OBJECT_APPLICATIONS = 7,
		CSV_OBJECT_APPLICATIONTEXT = 8,
		CSV_OBJECT_CHARACTERSETS = 9,
		CSV_OBJECT_GEOIDFIELDFILE = 10,
		CSV_OBJECT_CSCSFIELDFILE = 11,
	}
	
	[ComVisible(true)]
	public enum eCSV_JOBFILETYPE
	{
		CSV_JOB_POINTRELATEDDB = 103,
		CSV_JOB_OBSRELATEDDB = 104,
		CSV_JOB_ADDITIONALJOBFILES = 105,
		CSV_JOB_GENERALCODELIST = 106,
	}
	
	/// <summary>
	/// Its single member is 9.
	/// </summary>
	[ComVisible(true)]
	public enum eDEL_INFO
	{
		SZINFO_MAX = 9,
	}
	
	[ComVisible(true)]
	public enum eEDM_EGLINTENSITY_TYPE
	{
		EDM_EGLINTEN_OFF = 0,
		EDM_EGLINTEN_LOW = 1,
		EDM_EGLINTEN_MID = 2,
		EDM_EGLINTEN_HIGH = 3,
	}

	[ComVisible(true)]
	public enum eEDM_ACCESSORIES_TYPE
	{
		EDM_ACCE_DL = 0,
		EDM_ACCE_EGL = 1,
		EDM_ACCE_LP = 2,
		EDM_ACCE_RETICLE = 3,
	}

	[ComVisible(true)]
	public enum eEDM_SIG_TIME_CHECK
	{
		EDM_DISABLE = 0,
		EDM_ENABLE = 1,
	}
	
	/// <summary>
	/// Members after EDM_On carry no explicit values, so each code is its position in the list:
	/// EDM_OFF is 1, ClearMode 2, Distanzmessung_IR 3. Inserting, removing or reordering an entry
	/// renumbers every entry after it.
	/// </summary>
	[ComVisible(true)]
	public enum eEDM_CommandMode
	{
		EDM_On = 0,                    // Einschalten IR
		EDM_OFF,                   // EDM aus dem Automatik-Modus holen --> STOP Pfeiftöne, Receiverelektronik ausschalten, ...
		ClearMode,
		Distanzmessung_IR,         // Liefert von EDM die Distanz (mit chop等)-> IR
		Distanzmessung_SR_XR,      //                                      XR/SR
		Distanzmessung_Folie_IR,   // Liefert von EDM die Distanz(entspricht SR)-> IR_Folie
		GetModultyp,               // Abfragen des EDM-Typs
		Laserpointer_OnOff,        // EDM_On, EDM_OFF für Laserpointer über GEOCOM nicht nutzen
		GetServWI,                 // SERVICE WI liefern
		SetServWIMaske,            // SERVICE WI Setzen 
		FilerMotor_OnOff,          //  1.0 - Defokussieren Filter
		CalMotorMode,              //  1.1 - Fokussiermotor auf normale Operation stellen --> Justierung
		CalMotorTest,              //  1.3 - Test des Fokussiermotors
		FilterMotorRegeln,         //  1.4 - Regelt den Motor in die aktuelle/gewählte WI --> Zielposition einfahren
		FilterMotorNeuJust,        //  1.5 - Steps nullen
		FilterMotorTest,           //  1.6 - TestMode des Motors
		FilterMotorRegelnRelativ,  //  1.7 - Regelt den Motor in eine relative zur aktuellen/gewählten WI --> Zielposition einfahren
		FilterMotorRegelnAbsolut,  // 1.8 - Regelt den Motor in die Filterposition für einen gewünschten WI-erfolgt in Servicemode!! Fein justieren???
		RepetierMode_OnOff,        // 1.09 Repetiermodus An/Aus/Stop --> Pfeiftöne und Laser schalten (für Testzwecke)
		IR_Sender_ON,              // 1.10 IR-Sendediode ein
		IR_RL_Sender_OFF,          // 1.11 IR-Sendediode aus
		RL_Sender_ON,              // 1.12 RL-Sendediode ein
		APD_Mode,                  // 1.13 Umschaltung der APD-Spannung auf Messspannung
		PWM_Wert_IR,               // 1.14 Abfrage der aktuellen PWM-Einstellungen für IR
		PWM_Wert_SR_XR,            //      Abfrage der aktuellen PWM-Einstellungen SR/XR
		DynamicTest,               // 1.17 EDM-Test im dynamischen Modus mit max. 100Hz
		GetSignalNoise,            // 1.18 Signal-Noise-Verhältnis abfragen
		ServiceON_StndbyOff,       // 1.19 --> Servicemode an, Auto-Off ausschalten, EDM beenden async???
		ServiceOFF_StndbyOn,       // 1.20 --> Servicemode auschalten, Auto-Off einschalten
		SetLaserIR_SR,             // 1.21 Umschaltung beider Laser--> Nicht über GEOCOM --> async
		DistanzTrack_IR,           // 1.23
		Messsignal_IR_Rep,         // 1.24 Get RepetierWert IR
		DistanzAusgabeFormat,      // 1.25
		/// <summary>
		/// Value 33. The dotted labels in these comments (here 1.27) are not the enum values and
		/// cannot be used to work them out.
		/// </summary>
		SetModultyp,               // 1.27 Setzen des EDM-Typs
		GetUserWI,                 // 1.29 WI-Abfrage
		GetRefFrequenz,            // 1.30 Get Kalibrierfrequenz
		Set_CR_LF_Mode,             // 1.31
		GetUebersprechen,          // 1.32
		Messsignal_SR_Rep,          // 1.34 SR/XR Messsignalstärke abfragen
		SetAddKonstante_SR,         // 1.35 Set Addkonstante mit SR bestimmt --> messen (Test??)
		SetAddKonstante_IR,         // 1.36 Set Addkonstante mit IR bestimmt --> messen (Test??)
		SetRefFrequenz,             // 1.37 Setzen der Kalibrierfrequenz
		SetEGLBlinkMuster,          // 1.38 max. 9 Zeichen möglich
		SetEGLSeriennummer,         // 1.39 max. 9 Zeichen möglich
		SetEGLIntensitaet,          // 1.40 LIGHT_MODE
		SetEGLOnDauer,              // 1.41 LIGHT_DURATION
		SetEDMGenauigkeit,          // 1.42 Fehlerinterpolationsmodus setzen
		GetEDMGenauigkeit,          // 1.43 Genauigkeitsmodus abfragen
		SetMotorStartup,            // 1.44 Turn_on_I_search_range
		SetBoomerang,               // 1.45 action_after_startup 
		SetTemperatureCoeff,        // 1.46 coefficient_temperature
		GetEDMInternalTemperature,  // 1.47 abfrage der Temperatur des EDM-Geraetes
		Distanzmes_LongRange_SR,    // 1.49 Distanzmessung LongRange
		Distanzmes_Tracking_SR,     // 1.50 Distanzmessung Tracking
		Distanzmes_Tracking_Dyn_IR, // 1.51 Countinuous measurement
		Distanzmes_Rap_Tracking_IR, // 1.52 Rapid-Tracking-IR
		Get_Tracking_Distanz,       // 1.53 Getrackte Distanz IR-Modus

		/// <summary>
		/// The implicit numbering carries on across the blank line, so W_R_HWPorts is 57.
		/// </summary>
		W_R_HWPorts,                // HardWare Ports von Hardware lesen bzw. schreiben
		Distanzmessung_IR_Precise,
		/// <summary>
		/// This is the last member, with value 59. Add new commands only after it, so that existing
		/// codes keep their numbers.
		/// </summary>
		Distanzmes_PrepFastMeas     // Wolkenpunkt-Messung
	};  
}
