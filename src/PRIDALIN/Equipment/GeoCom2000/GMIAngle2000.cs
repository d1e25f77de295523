/*
 * Adapts the GEOCOMS2K.DLL angle (ANG) and TMC functions to the GMIAngle interface. Each override
 * passes its arguments by ref to a native call and hands the short result code to
 * Common.CheckError. On success, getters convert angles from radians with Common's RadToCC or
 * UpdStruct…GetStruct helpers; setters convert the other way before the call. Every result is
 * stored in the shared field mRC, so it holds the outcome of the last operation, and the Srv
 * methods bracket their call with COMSetTimeOut and a restore from Common.GetLastTimeout(). Higher
 * routines build on these: GetFace and IsCorrectFace read the vertical raw angle, GetPixelPicture
 * pages through a value set, and SetAng2Measure/GetAng2Measure keep readings in a Hashtable that
 * lives until ClearAng2MeasureColl.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using PRIDALIN.Equipment.GeoCom;

namespace PRIDALIN.Equipment.GeoCom2000
{
	/// <summary>
	/// Summary description for GMIAngle2000.
	/// </summary>    
	[ComVisible(false)]
	public class GMIAngle2000 : GMIAngle
	{
		#region S2000 DLL imports

		/// <summary>
		/// Each import returns the native short result code, and every argument, even a pure input,
		/// is declared ref so the native side receives a pointer; callers in this class always feed
		/// that code to Common.CheckError.
		/// </summary>
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_SetPwd([MarshalAs(UnmanagedType.LPStr)] StringBuilder arg1); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_GetAngle(ref eANG_COMMAND_TYPE in1,ref int in2,ref ANG_RESULT_ST out3,ref short in4); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_GetValue(ref int in1,ref ANG_PAR_VAL_ST_VAR out2); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_Meas(ref eANG_SENSOR in1,ref eANG_HW_MODE in2,ref short in3,ref short in4,ref double out5,ref double out6); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_Init(ref eINIT_MODE in1); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_InitTap(ref eANG_CCD_TAP in1); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_AdjustIllum(ref eANG_CCD_TAP in1); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_PutValue(ref int in1,ref ANG_PAR_VAL_ST_VAR in2); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_PutValueSet(ref eANG_PARAM_SET in1,ref ANG_LONG_DATA in2); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_ReadValueSet(ref eANG_PARAM_SET in1,ref short in2,ref short out3,ref ANG_LONG_DATA out4); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_SetContPic(ref eANG_CCD_TAP in1,ref eON_OFF_TYPE in2); 
		[DllImport("GEOCOMS2K.DLL")]
		private static extern short VB_ANG_ExecGeneric(ref ushort arg1,ref GENERIC_DATA arg2); 
		/// <summary>
		/// These aliases and the two PutValue ones below bind the same native entry point with
		/// different struct types, so one native function can be called with its value field typed
		/// as int or as double; ANGGetValue and ANGPutValue pick the alias from the parameter code.
		/// </summary>
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_ANG_GetValue")]
		private static extern short VB_ANG_GetValueLNG(ref eANG_PARAM in1, ref ANG_PAR_VAL_ST_LNG out2);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_ANG_GetValue")]
		private static extern short VB_ANG_GetValueDBL(ref eANG_PARAM in1, ref ANG_PAR_VAL_ST_DBL out2);

		// PutValue DLL-imports:
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_ANG_PutValue")]
		private static extern short VB_ANG_PutValueLNG(ref eANG_PARAM in1, ref ANG_PAR_VAL_ST_LNG in2);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_ANG_PutValue")]
		private static extern short VB_ANG_PutValueDBL(ref eANG_PARAM in1, ref ANG_PAR_VAL_ST_DBL in2);

		// Private structures:
		[StructLayout(LayoutKind.Sequential,Pack=4)]
			private struct ANG_PAR_VAL_ST_VAR
		{
			public int ANG_PAR_VAL_ST_t;
			public object ANG_PAR_VAL_ST_u;
		}

		/// <summary>
		/// With Sequential layout and Pack=4 this struct is an int tag followed by an int value, 8
		/// bytes in all.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=4)]
			private struct ANG_PAR_VAL_ST_LNG
		{
			/// <summary>
			/// Type tag written before a put; ANGPutValue sets it to 2 or 3 for this struct.
			/// </summary>
			public int ANG_PAR_VAL_ST_t;
			public int ANG_PAR_VAL_ST_u;
		}

		/// <summary>
		/// With Pack=4 the double is aligned to 4 rather than 8, so it sits at offset 4 directly
		/// after the int tag and the struct is 12 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=4)]
			private struct ANG_PAR_VAL_ST_DBL
		{
			/// <summary>
			/// Type tag written before a put; ANGPutValue sets it to 4 or 5 for this struct.
			/// </summary>
			public int ANG_PAR_VAL_ST_t;
			public double ANG_PAR_VAL_ST_u;
		}

		/// <summary>
		/// The TMC imports name their EntryPoint explicitly, each equal to the C# method name.
		/// </summary>
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetInclineCross")]
		private static extern short VB_TMC_GetInclineCross(ref TMC_INCLINE_CROSS out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_DoMeasure")]
		private static extern short VB_TMC_DoMeasure(ref eTMC_MEASURE_PRG in1,ref eTMC_INCLINE_PRG in2);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetSimpleMea")]
		private static extern short VB_TMC_GetSimpleMea(ref int WaitTime, ref TMC_HZ_V_ANG OnlyAngle, ref double dSlopeDistance, ref eTMC_INCLINE_PRG eMode);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetAngle2")]
		private static extern short VB_TMC_GetAngle2(ref TMC_ANGLE out1,ref TMC_RAW_INCLINE out2,ref TMC_RAW_ANGLE out3,ref eTMC_INCLINE_PRG in4);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetAngleAxisFault")]
		private static extern short VB_TMC_GetAngleAxisFault(ref double out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetAngleColFault")]
		private static extern short VB_TMC_GetAngleColFault(ref double out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetAngleColTemp")]
		private static extern short VB_TMC_GetAngleColTemp(ref double out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetAngleRawIndex")]
		private static extern short VB_TMC_GetAngleRawIndex(ref double out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetAngleV_VITemp")]
		private static extern short VB_TMC_GetAngleV_VITemp(ref double out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetIncline1")]
		private static extern short VB_TMC_GetIncline1(ref eTMC_INCLINE_MODE in1,ref TMC_INCLINE out2);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetInclineIndex")]
		private static extern short VB_TMC_GetInclineIndex(ref TMC_INCLINE_INDEX out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetInclineRawIndex")]
		private static extern short VB_TMC_GetInclineRawIndex(ref TMC_INCLINE_RAW_INDEX out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetInclineSwitch")]
		private static extern short VB_TMC_GetInclineSwitch(ref eON_OFF_TYPE out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetInclineTempInd")]
		private static extern short VB_TMC_GetInclineTempInd(ref TMC_INCLINE_INDEX_TEMP out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetInclineTime")]
		private static extern short VB_TMC_GetInclineTime(ref TMC_INCLINE_TIME out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetFace")]
		private static extern short VB_TMC_GetFace(ref int out1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetPolar1")]
		private static extern short VB_TMC_GetPolar1(ref int in1,ref TMC_DISTANCE out2,ref eTMC_INCLINE_PRG in3);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetAngleAxisFault")]
		private static extern short VB_TMC_SetAngleAxisFault(ref double in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetAngleColFault")]
		private static extern short VB_TMC_SetAngleColFault(ref double in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetAngleColTemp")]
		private static extern short VB_TMC_SetAngleColTemp(ref double in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetAngleRawIndex")]
		private static extern short VB_TMC_SetAngleRawIndex(ref double in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetAngleV_VITemp")]
		private static extern short VB_TMC_SetAngleV_VITemp(ref double in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetInclineCross")]
		private static extern short VB_TMC_SetInclineCross(ref TMC_INCLINE_CROSS in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetInclineSwitch")]
		private static extern short VB_TMC_SetInclineSwitch(ref eON_OFF_TYPE in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetInclineTempInd")]
		private static extern short VB_TMC_SetInclineTempInd(ref TMC_INCLINE_INDEX_TEMP in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetInclineTime")]
		private static extern short VB_TMC_SetInclineTime(ref TMC_INCLINE_TIME in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetMeasureTime")]
		private static extern short VB_TMC_SetMeasureTime(ref int in1,ref int in2);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetStabChkLev")]
		private static extern short VB_TMC_SetStabChkLev(ref eTMC_STAB_CHK in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SrvHzCol")]
		private static extern short VB_TMC_SrvHzCol(ref TMC_RAW_ANGLE in1,ref TMC_ANGLE in2,ref TMC_RAW_ANGLE in3,ref TMC_ANGLE in4);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SrvInclineIndex")]
		private static extern short VB_TMC_SrvInclineIndex(ref TMC_RAW_INCLINE in1,ref TMC_RAW_INCLINE in2);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SrvRawInclineIndex")]
		private static extern short VB_TMC_SrvRawInclineIndex(ref TMC_RAW_INCLINE in1,ref TMC_RAW_INCLINE in2);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SrvTiltAxis")]
		private static extern short VB_TMC_SrvTiltAxis(ref TMC_RAW_ANGLE in1,ref TMC_ANGLE in2,ref TMC_RAW_ANGLE in3,ref TMC_ANGLE in4);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SrvVerIndex")]
		private static extern short VB_TMC_SrvVerIndex(ref TMC_RAW_ANGLE in1,ref TMC_RAW_ANGLE in2);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SrvVerRawIndex")]
		private static extern short VB_TMC_SrvVerRawIndex(ref TMC_RAW_ANGLE in1,ref TMC_RAW_ANGLE in2);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_SetEdmMode")]
		private static extern short VB_TMC_SetEdmMode(ref eEDM_MODE in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint="VB_TMC_GetMeaAngle2")]
		private static extern short VB_TMC_GetMeaAngle2(ref TMC_ANGLE out1,ref TMC_RAW_INCLINE out2,ref TMC_RAW_ANGLE out3,ref eTMC_INCLINE_PRG in4);



		#endregion
		//********************************************************************
		// Internal variables
		//********************************************************************
		
		private const string CLASS_NAME = "S2000 - GMIAngle::";
		/// <summary>
		/// Shared by every method as the place the latest InstrumentReturnCode is kept; each public
		/// call overwrites it, so its contents only describe the most recent operation.
		/// </summary>
		private InstrumentReturnCode mRC = new InstrumentReturnCode();
		private Hashtable mGMISubsysColl = new Hashtable();
		/// <summary>
		/// Maps keys built by pSetAng2Measure to TMC_SUPER_ANGLE values; entries persist across
		/// calls until ClearAng2MeasureColl empties it.
		/// </summary>
		private Hashtable mAng2MeasureColl = new Hashtable();//!< Internal collection
		/// <summary>
		/// Sent to the native password setter by ANGSetPwd, which StartSubSystem calls.
		/// </summary>
		private const string ANG_PASSWORD = "ANG&INCL";
		/// <summary>
		/// Upper bound on read rounds in GetPixelPicture; the check runs before each read, so at
		/// most MAX_PIXEL_LOOPS + 1 reads happen before the internal error is returned.
		/// </summary>
		private const int MAX_PIXEL_LOOPS = 200;
		/// <summary>
		/// Threshold GetFace compares the converted vertical raw angle against to decide between
		/// face 1 and face 2.
		/// </summary>
		private const int SEMI_CIRCLE = 2000000;
		private const int FULL_CIRCLE = 4000000;
		/// <summary>
		/// Number of alLong slots ANGPutValueSet fills, padding with zeros from unLength up to this
		/// count.
		/// </summary>
		private const short ANG_MAX_LONG = 75;
		private const ushort RC_OK = 0;

		//********************************************************************
		// Class constructor
		//********************************************************************

		public GMIAngle2000(GMICommon common)
		{
			// Common supplies error checking, unit conversion and timeout handling to every method
			// here, so it must be set before any call.
			Common = common;
		}

		//********************************************************************
		// Generic for all LEICA equipment the same sub routines
		//********************************************************************

		public override eGMI_OBJECTS GetGMIObject()
		{
			return eGMI_OBJECTS.Angle;
		}


		public override String GetGMISubsystems()
		{
			try
			{
				return "GMIAngle";
			}
			catch(ApplicationException ex)
			{
				throw new Exception(CLASS_NAME + "GetGMISubsystems", ex);
			}
		}


		/// <summary>
		/// Starting the subsystem consists only of sending the angle password; its result is the
		/// subsystem start result.
		/// </summary>
		public override InstrumentReturnCode StartSubSystem()
		{
			return ANGSetPwd();
		}


		public override InstrumentReturnCode StopSubSystem()
		{
			// CheckError is fed a zero code, so this reports through the same path as a successful
			// native call without touching the instrument.
			return Common.CheckError(0, "StopSubSystem()",CLASS_NAME);
		}


		public override InstrumentReturnCode TMCGetInclineCross(ref TMC_INCLINE_CROSS udtTMC_INCLINE_CROSS)
		{
			return Common.CheckError(VB_TMC_GetInclineCross(ref udtTMC_INCLINE_CROSS), "VB_TMC_GetInclineCross", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCDoMeasure(eTMC_MEASURE_PRG eMEASURE_PRG, eTMC_INCLINE_PRG eINCLINE_PRG)
		{
			return Common.CheckError(VB_TMC_DoMeasure(ref eMEASURE_PRG, ref eINCLINE_PRG), "VB_TMC_DoMeasure", CLASS_NAME);
		}


		/// <summary>
		/// Reads angle, raw incline and raw angle in one native call; GetFace and pSetAng2Measure
		/// both depend on this method for their data.
		/// </summary>
		public override InstrumentReturnCode TMCGetAngle2(ref TMC_ANGLE udtTMC_ANGLE,ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE,ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE,eTMC_INCLINE_PRG eINCLINE_PRG)
		{
			mRC = Common.CheckError(VB_TMC_GetAngle2(ref udtTMC_ANGLE, ref udtTMC_RAW_INCLINE, ref udtTMC_RAW_ANGLE, ref eINCLINE_PRG), "VB_TMC_GetAngle2", CLASS_NAME);

			// Conversion runs only on success; on failure the three structures keep whatever the
			// native call left, unconverted.
			if (mRC.errCode == 0)
			{
				// Convert radians to century
				Common.UpdStructTmcAngle(ref udtTMC_ANGLE, eUpdateStruct.GetStruct);
				Common.UpdStructTmcRawIncline(ref udtTMC_RAW_INCLINE, eUpdateStruct.GetStruct);
				Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE, eUpdateStruct.GetStruct);
			}

			return mRC;
		}


		public override InstrumentReturnCode TMCGetMeaAngle2(ref TMC_ANGLE udtTMC_ANGLE,ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE,ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE,eTMC_INCLINE_PRG eINCLINE_PRG)
		{
			// Same flow as TMCGetAngle2 but through the native GetMeaAngle2 entry point.
			mRC = Common.CheckError(VB_TMC_GetMeaAngle2(ref udtTMC_ANGLE, ref udtTMC_RAW_INCLINE, ref udtTMC_RAW_ANGLE, ref eINCLINE_PRG), "VB_TMC_GetMeaAngle2", CLASS_NAME);

			if (mRC.errCode == 0)
			{
				// Convert radians to century
				Common.UpdStructTmcAngle(ref udtTMC_ANGLE, eUpdateStruct.GetStruct);
				Common.UpdStructTmcRawIncline(ref udtTMC_RAW_INCLINE, eUpdateStruct.GetStruct);
				Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE, eUpdateStruct.GetStruct);
			}

			return mRC;
		}


		public override InstrumentReturnCode TMCGetAngleAxisFault(ref double dblAxisFault)
		{
			// On failure the ref double keeps the raw native value; only a zero error code
			// triggers the RadToCC conversion below.
			mRC = Common.CheckError(VB_TMC_GetAngleAxisFault(ref dblAxisFault), "VB_TMC_GetAngleAxisFault", CLASS_NAME);

			if (mRC.errCode == 0)
			{
				dblAxisFault = Common.RadToCC(dblAxisFault);
			}
			return mRC;
		}


		public override InstrumentReturnCode TMCGetAngleColFault(ref double dblColFault)
		{
			mRC = Common.CheckError(VB_TMC_GetAngleColFault(ref dblColFault), "VB_TMC_GetAngleColFault", CLASS_NAME);


			if (mRC.errCode == 0)
			{
				// convert radians into century
				dblColFault = Common.RadToCC(dblColFault);
			}

			return mRC;
		}


		public override InstrumentReturnCode TMCGetAngleColTemp(ref double dblColTemp)
		{
			// Same read-then-convert pattern as TMCGetAngleColFault: one double, converted only
			// when the native call succeeds.
			mRC = Common.CheckError(VB_TMC_GetAngleColTemp(ref dblColTemp), "VB_TMC_GetAngleColTemp", CLASS_NAME);

			if (mRC.errCode == 0)
			{
				// convert radians into century
				dblColTemp = Common.RadToCC(dblColTemp);
			}

			return mRC;
		}


		public override InstrumentReturnCode TMCGetAngleRawIndex(ref double dblRawIndex)
		{
			mRC = Common.CheckError(VB_TMC_GetAngleRawIndex(ref dblRawIndex), "VB_TMC_GetAngleRawIndex", CLASS_NAME);

			if (mRC.errCode == 0)
			{
				// convert radians into century
				dblRawIndex = Common.RadToCC(dblRawIndex);
			}
            
			return mRC;

		}


		public override InstrumentReturnCode TMCGetAngleVVITemp(ref double dblVITemp)
		{
			mRC = Common.CheckError(VB_TMC_GetAngleV_VITemp(ref dblVITemp), "VB_TMC_GetAngleV_VITemp", CLASS_NAME);

			if (mRC.errCode == 0)
			{
				// convert radians into century
				dblVITemp = Common.RadToCC(dblVITemp);
			}
		
			return mRC;
		}


		public override InstrumentReturnCode TMCGetIncline1(eTMC_INCLINE_MODE eINCLINE_MODE, ref TMC_INCLINE udtTMC_INCLINE)
		{
            // The incline mode is copied into a local by value, so the ref passing does not affect
            // the caller's enum.
            mRC = Common.CheckError(VB_TMC_GetIncline1(ref eINCLINE_MODE , ref udtTMC_INCLINE), "VB_TMC_GetIncline1", CLASS_NAME);
            
			if (mRC.errCode == 0)
			{
				// convert radians to CC
                Common.UpdStructTmcIncline(ref udtTMC_INCLINE, eUpdateStruct.GetStruct);
			}

			return mRC;
		}


		public override InstrumentReturnCode TMCGetInclineIndex(ref TMC_INCLINE_INDEX udtTMC_INCLINE_INDEX)
		{
			mRC = Common.CheckError(VB_TMC_GetInclineIndex(ref udtTMC_INCLINE_INDEX), "VB_TMC_GetInclineIndex", CLASS_NAME);

			// Both index members are converted separately; the rest of the structure is returned
			// as the native call filled it.
			if (mRC.errCode == 0)
			{
				// convert radians into century
				udtTMC_INCLINE_INDEX.dL_Index = Common.RadToCC(udtTMC_INCLINE_INDEX.dL_Index);
				udtTMC_INCLINE_INDEX.dQ_Index = Common.RadToCC(udtTMC_INCLINE_INDEX.dQ_Index);
			}

			return mRC;
		}


		public override InstrumentReturnCode TMCGetInclineRawIndex(ref TMC_INCLINE_RAW_INDEX udtTMC_INCLINE_RAW_INDEX)
		{
			mRC = Common.CheckError(VB_TMC_GetInclineRawIndex(ref udtTMC_INCLINE_RAW_INDEX), "VB_TMC_GetInclineRawIndex", CLASS_NAME);
            
			// Both raw index members are converted with RadToCC; other fields pass through.
			if (mRC.errCode == 0)
			{
                udtTMC_INCLINE_RAW_INDEX.dL_RawIndex = Common.RadToCC(udtTMC_INCLINE_RAW_INDEX.dL_RawIndex);
                udtTMC_INCLINE_RAW_INDEX.dQ_RawIndex = Common.RadToCC(udtTMC_INCLINE_RAW_INDEX.dQ_RawIndex);
			}

			return mRC;

		}


		public override InstrumentReturnCode TMCGetInclineSwitch(ref eON_OFF_TYPE ON_OFF_TYPE)
		{
			// No unit conversion is needed for an on/off flag, so the result is returned directly.
			return Common.CheckError(VB_TMC_GetInclineSwitch(ref ON_OFF_TYPE), "VB_TMC_GetInclineSwitch", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCGetInclineTempInd(ref TMC_INCLINE_INDEX_TEMP udtTMC_INCLINE_INDEX_TEMP)
		{
			mRC = Common.CheckError(VB_TMC_GetInclineTempInd(ref udtTMC_INCLINE_INDEX_TEMP), "VB_TMC_GetInclineTempInd", CLASS_NAME);
            
			// Both temperature-index members are converted with RadToCC on success.
			if (mRC.errCode == 0)
			{
                udtTMC_INCLINE_INDEX_TEMP.dL_IndexTemp = Common.RadToCC(udtTMC_INCLINE_INDEX_TEMP.dL_IndexTemp);
                udtTMC_INCLINE_INDEX_TEMP.dQ_IndexTemp = Common.RadToCC(udtTMC_INCLINE_INDEX_TEMP.dQ_IndexTemp);
			}

			return mRC;
		}


		public override InstrumentReturnCode TMCGetInclineTime(ref TMC_INCLINE_TIME udtTMC_INCLINE_TIME)
		{
			return Common.CheckError(VB_TMC_GetInclineTime(ref udtTMC_INCLINE_TIME), "VB_TMC_GetInclineTime", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCGetPolar1(int lngSysTime, ref TMC_DISTANCE udtTMC_DISTANCE, eTMC_INCLINE_PRG eINCLINE_PRG)
		{
			// Only the Angle and AngleCont members of the distance structure are converted; the
			// other members are returned as the native call filled them.
			mRC = Common.CheckError(VB_TMC_GetPolar1(ref lngSysTime, ref udtTMC_DISTANCE, ref eINCLINE_PRG), "VB_TMC_GetPolar1", CLASS_NAME);

			if (mRC.errCode == 0)
			{
				Common.UpdStructTmcAngle(ref udtTMC_DISTANCE.Angle, eUpdateStruct.GetStruct);
				Common.UpdStructTmcAngle(ref udtTMC_DISTANCE.AngleCont, eUpdateStruct.GetStruct);
			}

			return mRC;
		}


		public override InstrumentReturnCode TMCSetAngleAxisFault(double dblAxisFault)
		{
			// The CC value is converted to radians into the by-value parameter, so the caller's
			// variable is unchanged.
			dblAxisFault = Common.CCToRad(dblAxisFault);

			return Common.CheckError(VB_TMC_SetAngleAxisFault(ref dblAxisFault), "VB_TMC_SetAngleAxisFault", CLASS_NAME);
		}
		 

		public override InstrumentReturnCode TMCSetAngleColFault(double dblColFault)
		{
			// Same as TMCSetAngleAxisFault: convert CC to radians locally, then pass by ref to the
			// native setter.
			dblColFault = Common.CCToRad(dblColFault);

			return Common.CheckError(VB_TMC_SetAngleColFault(ref dblColFault), "VB_TMC_SetAngleColFault", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCSetAngleColTemp(double dblColTemp)
		{
			dblColTemp = Common.CCToRad(dblColTemp);

			return Common.CheckError(VB_TMC_SetAngleColTemp(ref dblColTemp), "VB_TMC_SetAngleColTemp", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCSetAngleRawIndex(double dblRawIndex)
		{
			dblRawIndex = Common.CCToRad(dblRawIndex);

			return Common.CheckError(VB_TMC_SetAngleRawIndex(ref dblRawIndex), "VB_TMC_SetAngleRawIndex", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCSetAngleVVITemp(double dblVITemp)
		{
			dblVITemp = Common.CCToRad(dblVITemp);

			return Common.CheckError(VB_TMC_SetAngleV_VITemp(ref dblVITemp), "VB_TMC_SetAngleV_VITemp", CLASS_NAME);
		}


		/// <summary>
		/// The structure is passed straight to the native setter with no unit conversion.
		/// </summary>
		public override InstrumentReturnCode TMCSetInclineCross(ref TMC_INCLINE_CROSS udtTMC_INCLINE_CROSS)
		{
			return Common.CheckError(VB_TMC_SetInclineCross(ref udtTMC_INCLINE_CROSS), "VB_TMC_SetInclineCross", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCSetInclineSwitch(eON_OFF_TYPE ON_OFF_TYPE)
		{
			return Common.CheckError(VB_TMC_SetInclineSwitch(ref ON_OFF_TYPE), "VB_TMC_SetInclineSwitch", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCSetInclineTempInd(ref TMC_INCLINE_INDEX_TEMP udtTMC_INCLINE_INDEX_TEMP)
		{
			return Common.CheckError(VB_TMC_SetInclineTempInd(ref udtTMC_INCLINE_INDEX_TEMP), "VB_TMC_SetInclineTempInd", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCSetInclineTime(ref TMC_INCLINE_TIME udtTMC_INCLINE_TIME)
		{
			return Common.CheckError(VB_TMC_SetInclineTime(ref udtTMC_INCLINE_TIME), "VB_TMC_SetInclineTime", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCSetMeasureTime (int lngMeasTime, int lngCycleTime)
		{
			// Both times are passed unchanged; their units are whatever the native call expects.
			return Common.CheckError(VB_TMC_SetMeasureTime(ref lngMeasTime, ref lngCycleTime), "VB_TMC_SetMeasureTime", CLASS_NAME);
		}


		public override InstrumentReturnCode TMCSetEdmMode(eEDM_MODE EDMMode)
		{
			return Common.CheckError(VB_TMC_SetEdmMode(ref EDMMode), "VB_TMC_SetEdmModee", CLASS_NAME);

		}
		

		public override InstrumentReturnCode TMCSetStabChkLev(eTMC_STAB_CHK eSTAB_CHK)
		{
			return Common.CheckError(VB_TMC_SetStabChkLev(ref eSTAB_CHK), "VB_TMC_SetStabChkLev", CLASS_NAME);
		}


		/// <summary>
		/// Sets a temporary communication timeout, converts the four inputs from CC to radians,
		/// runs the native service and restores the previous timeout from Common.GetLastTimeout().
		/// </summary>
		public override InstrumentReturnCode TMCSrvHzCol(ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE1,ref TMC_ANGLE udtTMC_ANGLE1,ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE2,ref TMC_ANGLE udtTMC_ANGLE2,short intTimeout)
		{
			// Set timeout
			mRC = Common.COMSetTimeOut(intTimeout);

			// If the timeout cannot be set, the method returns before any conversion, so the
			// caller's structures are left as given.
			if (mRC.errCode != 0)
			{
				return mRC;
			}

			// Convert century to radians
			Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE1, eUpdateStruct.SetStruct);
			Common.UpdStructTmcAngle(ref udtTMC_ANGLE1, eUpdateStruct.SetStruct);

			Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE2, eUpdateStruct.SetStruct);
			Common.UpdStructTmcAngle(ref udtTMC_ANGLE2, eUpdateStruct.SetStruct);

			// The structures are passed by ref, so the SetStruct conversions made above remain in
			// the caller's variables after return, whatever the outcome.
			mRC = Common.CheckError(VB_TMC_SrvHzCol(ref udtTMC_RAW_ANGLE1, ref udtTMC_ANGLE1, ref udtTMC_RAW_ANGLE2, ref udtTMC_ANGLE2), "VB_TMC_SrvHzCol", CLASS_NAME);

			if (mRC.errCode != 0)
			{
				// The timeout set above is put back before the service error is returned.
				Common.COMSetTimeOut(Common.GetLastTimeout());
				return mRC;
			}

			// Reset timeout
			mRC = Common.COMSetTimeOut(Common.GetLastTimeout());

			// On the success path the returned code is the timeout-restore result, so a failed
			// restore is reported even though the service itself succeeded.
			if (mRC.errCode != 0)
			{
				return mRC;
			}
 
			return mRC;
		}
		

		/// <summary>
		/// Same timeout bracket as TMCSrvHzCol, with two raw incline structures converted from CC
		/// to radians before the call.
		/// </summary>
		public override InstrumentReturnCode TMCSrvInclineIndex(ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE1,ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE2,short intTimeout)
		{

			// Set timeout
			mRC = Common.COMSetTimeOut(intTimeout);

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			// Convert century to radians
			Common.UpdStructTmcRawIncline(ref udtTMC_RAW_INCLINE1, eUpdateStruct.SetStruct);
			Common.UpdStructTmcRawIncline(ref udtTMC_RAW_INCLINE2, eUpdateStruct.SetStruct);

			mRC = Common.CheckError(VB_TMC_SrvInclineIndex(ref udtTMC_RAW_INCLINE1, ref udtTMC_RAW_INCLINE2), "VB_TMC_SrvInclineIndex", CLASS_NAME);
			// On a service error the restore call's own result is discarded and the service error
			// is returned.
			if (mRC.errCode != 0)
			{
				// The timeout set above is put back before the service error is returned.
				Common.COMSetTimeOut(Common.GetLastTimeout());
				return mRC;
			}

			// Reset timeout
			mRC = Common.COMSetTimeOut(Common.GetLastTimeout());

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			return mRC;
		}
		

		/// <summary>
		/// Identical flow to TMCSrvInclineIndex but calling the native raw incline index service.
		/// </summary>
		public override InstrumentReturnCode TMCSrvRawInclineIndex(ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE1,ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE2,short intTimeout)
		{

			// Set timeout
			mRC = Common.COMSetTimeOut(intTimeout);

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			// Convert century to radians
			Common.UpdStructTmcRawIncline(ref udtTMC_RAW_INCLINE1, eUpdateStruct.SetStruct);
			Common.UpdStructTmcRawIncline(ref udtTMC_RAW_INCLINE2, eUpdateStruct.SetStruct);

			mRC = Common.CheckError(VB_TMC_SrvRawInclineIndex(ref udtTMC_RAW_INCLINE1, ref udtTMC_RAW_INCLINE2), "VB_TMC_SrvRawInclineIndex", CLASS_NAME);
			if (mRC.errCode != 0)
			{
				// The timeout set above is put back before the service error is returned.
				Common.COMSetTimeOut(Common.GetLastTimeout());
				return mRC;
			}

			// Reset timeout
			mRC = Common.COMSetTimeOut(Common.GetLastTimeout());

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			return mRC;
		}
		

		/// <summary>
		/// Same timeout bracket and four-structure conversion as TMCSrvHzCol, calling the native
		/// tilt axis service.
		/// </summary>
		public override InstrumentReturnCode TMCSrvTiltAxis(ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE1,ref TMC_ANGLE udtTMC_ANGLE1,ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE2,ref TMC_ANGLE udtTMC_ANGLE2,short intTimeout)
		{
			
			// Set timeout
			mRC = Common.COMSetTimeOut(intTimeout);

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			// Convert century to radians
			Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE1, eUpdateStruct.SetStruct);
			Common.UpdStructTmcAngle(ref udtTMC_ANGLE1, eUpdateStruct.SetStruct);

			Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE2, eUpdateStruct.SetStruct);
			Common.UpdStructTmcAngle(ref udtTMC_ANGLE2, eUpdateStruct.SetStruct);

			mRC = Common.CheckError(VB_TMC_SrvTiltAxis(ref udtTMC_RAW_ANGLE1, ref udtTMC_ANGLE1, ref udtTMC_RAW_ANGLE2, ref udtTMC_ANGLE2), "VB_TMC_SrvTiltAxis", CLASS_NAME);

			if (mRC.errCode != 0)
			{
				// The timeout set above is put back before the service error is returned.
				Common.COMSetTimeOut(Common.GetLastTimeout());
				return mRC;
			}

			// Reset timeout
			mRC = Common.COMSetTimeOut(Common.GetLastTimeout());

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			return mRC;
		}
		

		/// <summary>
		/// Same timeout bracket, converting two raw angle structures before the native vertical
		/// index service.
		/// </summary>
		public override InstrumentReturnCode TMCSrvVerIndex(ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE1,ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE2,short intTimeout)
		{
			// Set timeout
			mRC = Common.COMSetTimeOut(intTimeout);

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			// Convert century to radians
			Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE1, eUpdateStruct.SetStruct);
			Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE2, eUpdateStruct.SetStruct);

			mRC = Common.CheckError(VB_TMC_SrvVerIndex(ref udtTMC_RAW_ANGLE1, ref udtTMC_RAW_ANGLE2), "VB_TMC_SrvVerIndex", CLASS_NAME);

			if (mRC.errCode != 0)
			{
				// The timeout set above is put back before the service error is returned.
				Common.COMSetTimeOut(Common.GetLastTimeout());
				return mRC;
			}

			// Reset timeout
			mRC = Common.COMSetTimeOut(Common.GetLastTimeout());

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			return mRC;
		}
		

		/// <summary>
		/// Same flow as TMCSrvVerIndex but through the native raw vertical index service.
		/// </summary>
		public override InstrumentReturnCode TMCSrvVerRawIndex(ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE1,ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE2,short intTimeout)
		{
			// Set timeout
			mRC = Common.COMSetTimeOut(intTimeout);

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			// Convert century to radians
			Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE1, eUpdateStruct.SetStruct);
			Common.UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE2, eUpdateStruct.SetStruct);

			mRC = Common.CheckError(VB_TMC_SrvVerRawIndex(ref udtTMC_RAW_ANGLE1, ref udtTMC_RAW_ANGLE2), "VB_TMC_SrvVerRawIndex", CLASS_NAME);

			if (mRC.errCode != 0)
			{
				// The timeout set above is put back before the service error is returned.
				Common.COMSetTimeOut(Common.GetLastTimeout());
				return mRC;
			}

			// Reset timeout
			mRC = Common.COMSetTimeOut(Common.GetLastTimeout());

			if (mRC.errCode != 0)
			{
				return mRC;
			}

			return mRC;
		}


		public override InstrumentReturnCode ANGSetPwd()
		{
			// The StringBuilder is marshalled as an ANSI C string (LPStr) to the native setter.
			StringBuilder sbPassword = new StringBuilder(ANG_PASSWORD);
			return Common.CheckError(VB_ANG_SetPwd(sbPassword), "VB_ANG_SetPwd", CLASS_NAME);
		}


		public override InstrumentReturnCode ANGClrPwd()
		{
			// Clearing reuses the password setter with a single-space string; the label passed to
			// CheckError is ANGClrPwd rather than the native name.
			StringBuilder sbPassword = new StringBuilder(" ");
			return Common.CheckError(VB_ANG_SetPwd(sbPassword), "ANGClrPwd", CLASS_NAME);
		}


		public override InstrumentReturnCode ANGGetAngle(eANG_COMMAND_TYPE eCOMMAND_TYPE, int lngSysTime, ref ANG_RESULT_ST udtANG_RESULT_ST, short intLeanDiamMode)
		{

			// Command type, system time and lean/diameter mode are copied into locals, so the
			// by-ref passing leaves the caller's arguments unchanged.
			mRC = Common.CheckError(VB_ANG_GetAngle(ref eCOMMAND_TYPE, ref lngSysTime, ref udtANG_RESULT_ST, ref intLeanDiamMode), "VB_ANG_GetAngle", CLASS_NAME);

			// The result structure is converted through UpdStructAngResultSt only on success.
			if (mRC.errCode == 0)
			{
				// convert radians to board structure
				Common.UpdStructAngResultSt(ref udtANG_RESULT_ST, eUpdateStruct.GetStruct);
			}

			return mRC;
		}


		/// <summary>
		/// Reads one angle parameter: the code picks the int or double alias of the native getter,
		/// and a fixed subset of codes is then converted from radians with RadToCC.
		/// </summary>
		public override InstrumentReturnCode ANGGetValue(eANG_PARAM ePARAM, ref double dblValue)
		{
			ANG_PAR_VAL_ST_LNG udtANG_PAR_VAL_ST_LNG = new ANG_PAR_VAL_ST_LNG();
			ANG_PAR_VAL_ST_DBL udtANG_PAR_VAL_ST_DBL = new ANG_PAR_VAL_ST_DBL();

			// The enum is switched on as an int so the code lists below can be written as plain
			// numbers.
			int lngParam = (int) ePARAM;

			// Codes in this first group are read as ints, codes in the second group as doubles,
			// and any other code is rejected without calling the instrument.
			switch(lngParam)
			{
				case 13:
				case 23:
				case 24:
				case 26:
				case 28:
				case 29:
				case 31:
				case 124:
				case 150:
				case 151:
				case 152:
				case 153:
				case 154:
				case 155:
				case 156:
				case 157:
				case 158:
				case 163:
				case 172:
				case 176:
				case 224:
				case 250:
				case 251:
				case 252:
				case 253:
				case 254:
				case 255:
				case 256:
				case 257:
				case 258:
				case 263:
				case 272:
				case 276:
				case 324:
				case 350:
				case 351:
				case 352:
				case 353:
				case 354:
				case 355:
				case 356:
				case 357:
				case 358:
				case 363:
				case 372:
				case 376:
				case 424:
				case 450:
				case 451:
				case 452:
				case 453:
				case 454:
				case 455:
				case 456:
				case 457:
				case 458:
				case 463:
				case 472:
				case 476:
				case 504:
				case 505:
				case 513:
				case 527:
				case 528:
				case 532:
				case 534:
				case 536:
				case 537:
				case 538:
				case 539:
				case 540:
				case 541:
				case 550:
				case 551:
				case 552:
				case 553:
				case 554:
				case 555:
				case 556:
				case 557:
				case 558:
				case 563:
				case 572:
				case 576:
				case 900:
				case 901:
				case 1124:
				case 1150:
				case 1151:
				case 1152:
				case 1153:
				case 1154:
				case 1155:
				case 1156:
				case 1157:
				case 1158:
				case 1163:
				case 1172:
				case 1176:
				case 1224:
				case 1250:
				case 1251:
				case 1252:
				case 1253:
				case 1254:
				case 1255:
				case 1256:
				case 1257:
				case 1258:
				case 1263:
				case 1272:
				case 1276:
				case 1324:
				case 1350:
				case 1351:
				case 1352:
				case 1353:
				case 1354:
				case 1355:
				case 1356:
				case 1357:
				case 1358:
				case 1363:
				case 1372:
				case 1376:
				case 1424:
				case 1450:
				case 1451:
				case 1452:
				case 1453:
				case 1454:
				case 1455:
				case 1456:
				case 1457:
				case 1458:
				case 1463:
				case 1472:
				case 1476:
					// The int alias fills a struct whose value field is int; it is widened to
					// double only on success, otherwise dblValue keeps its incoming value.
					mRC = Common.CheckError (VB_ANG_GetValueLNG(ref ePARAM, ref udtANG_PAR_VAL_ST_LNG), "VB_ANG_GetValueLNG", CLASS_NAME);
					if (mRC.errCode == 0)
					{
						dblValue = udtANG_PAR_VAL_ST_LNG.ANG_PAR_VAL_ST_u;
					}

					break;

				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 20:
				case 21:
				case 22:
				case 25:
				case 27:
				case 100:
				case 101:
				case 122:
				case 123:
				case 126:
				case 200:
				case 201:
				case 222:
				case 223:
				case 226:
				case 300:
				case 301:
				case 322:
				case 323:
				case 326:
				case 400:
				case 401:
				case 422:
				case 423:
				case 426:
				case 500:
				case 501:
				case 502:
				case 503:
				case 506:
				case 507:
				case 508:
				case 509:
				case 510:
				case 511:
				case 512:
				case 515:
				case 516:
				case 517:
				case 522:
				case 523:
				case 524:
				case 525:
				case 526:
				case 529:
				case 530:
				case 531:
				case 533:
				case 535:
				case 1100:
				case 1101:
				case 1122:
				case 1123:
				case 1126:
				case 1200:
				case 1201:
				case 1222:
				case 1223:
				case 1226:
				case 1300:
				case 1301:
				case 1322:
				case 1323:
				case 1326:
				case 1400:
				case 1401:
				case 1422:
				case 1423:
				case 1426:
					// The double alias is used for these codes; on failure dblValue is left as
					// passed in.
					mRC = Common.CheckError (VB_ANG_GetValueDBL(ref ePARAM, ref udtANG_PAR_VAL_ST_DBL), "VB_ANG_GetValueDBL", CLASS_NAME);
					if (mRC.errCode == 0)
					{
						dblValue = udtANG_PAR_VAL_ST_DBL.ANG_PAR_VAL_ST_u;
					}
					break;

				// An unlisted code sets the error code on the shared mRC object, which also makes
				// the conversion block below skip.
				default:
					mRC.errCode = 31999;		//Interner Schnittstellenfehler
					break;

			}

			// Every code in this conversion list belongs to the double group above, so no int-read
			// value is ever converted.
			if (mRC.errCode == 0)
			{
				// convert radians to century
				switch(lngParam)
				{
					case 100:
					case 200:
					case 300:
					case 400:
					case 522:
					case 523:
					case 524:
					case 525:
					case 1100:
					case 1200:
					case 1300:
					case 1400:
					dblValue = Common.RadToCC(dblValue);
					break;
				}
			}

			return mRC;
		}


		public override InstrumentReturnCode ANGMeas(eANG_SENSOR eSENSOR, eANG_HW_MODE eHW_MODE, short intExpCnt, short intAccClass, ref double dblRawAngle1, ref double dblRawAngle2)
		{
			mRC = Common.CheckError(VB_ANG_Meas(ref eSENSOR, ref eHW_MODE, ref intExpCnt, ref intAccClass, ref dblRawAngle1, ref dblRawAngle2), "VB_ANG_Meas", CLASS_NAME);

			if (mRC.errCode == 0)
			{
				dblRawAngle1 = Common.RadToCC(dblRawAngle1);
				dblRawAngle2 = Common.RadToCC(dblRawAngle2);
			}

			return mRC;
		}
		

		public override InstrumentReturnCode ANGInit(eINIT_MODE INIT_MODE)
		{
			return Common.CheckError(VB_ANG_Init(ref INIT_MODE), "VB_ANG_Init", CLASS_NAME);
		}


		public override InstrumentReturnCode ANGInitTap(eANG_CCD_TAP eCCD_TAP)
		{
			return Common.CheckError(VB_ANG_InitTap(ref eCCD_TAP), "VB_ANG_InitTap", CLASS_NAME);
		}


		public override InstrumentReturnCode ANGAdjustIllum(eANG_CCD_TAP eCCD_TAP)
		{
			return Common.CheckError(VB_ANG_AdjustIllum(ref eCCD_TAP), "VB_ANG_AdjustIllum", CLASS_NAME);
		}


		/// <summary>
		/// Writes one angle parameter: listed codes are first converted from CC to radians, then
		/// the code selects the int or double alias and the type tag placed in the struct.
		/// </summary>
		public override InstrumentReturnCode ANGPutValue(eANG_PARAM ePARAM, double dblValue)
		{
			ANG_PAR_VAL_ST_LNG udtANG_PAR_VAL_ST_LNG;
			ANG_PAR_VAL_ST_DBL udtANG_PAR_VAL_ST_DBL;

			int lngParam = (int) ePARAM;

			// Conversion happens before the routing switch, so the struct receives the radian
			// value; the codes here all route to a double group below.
			switch(lngParam)
			{
				case 100:
				case 200:
				case 300:
				case 400:
				case 522:
				case 523:
				case 524:
				case 525:
				case 1100:
				case 1200:
				case 1300:
				case 1400:
				dblValue = Common.CCToRad(dblValue);
				break;
			}


			// The accepted code set differs from ANGGetValue's: for example 13 can be read there
			// but falls to the default here, while 32 is accepted here only.
			switch(lngParam)
			{
				case 7:
				case 8:
				case 9:
				case 23:
				case 26:
				case 28:
				case 29:
				case 32:
				case 124:
				case 150:
				case 151:
				case 152:
				case 153:
				case 155:
				case 163:
				case 176:
				case 224:
				case 250:
				case 251:
				case 252:
				case 253:
				case 255:
				case 263:
				case 276:
				case 324:
				case 350:
				case 351:
				case 352:
				case 353:
				case 355:
				case 363:
				case 376:
				case 424:
				case 450:
				case 451:
				case 452:
				case 453:
				case 455:
				case 463:
				case 476:
				case 513:
				case 527:
				case 534:
				case 536:
				case 537:
				case 550:
				case 551:
				case 552:
				case 553:
				case 555:
				case 563:
				case 576:
				case 900:
				case 1124:
				case 1150:
				case 1151:
				case 1152:
				case 1153:
				case 1155:
				case 1163:
				case 1176:
				case 1224:
				case 1250:
				case 1251:
				case 1252:
				case 1253:
				case 1255:
				case 1263:
				case 1276:
				case 1324:
				case 1350:
				case 1351:
				case 1352:
				case 1353:
				case 1355:
				case 1363:
				case 1376:
				case 1424:
				case 1450:
				case 1451:
				case 1452:
				case 1453:
				case 1455:
				case 1463:
				case 1476:
					// Convert.ToInt32 rounds to the nearest integer, halves to even (2.5 gives 2,
					// 3.5 gives 4), and throws OverflowException outside the int range.
					udtANG_PAR_VAL_ST_LNG.ANG_PAR_VAL_ST_u = System.Convert.ToInt32(dblValue);
					// Tag 2 marks this int group; the second int group below uses tag 3 with the
					// same struct and alias.
					udtANG_PAR_VAL_ST_LNG.ANG_PAR_VAL_ST_t = 2;
					mRC = Common.CheckError (VB_ANG_PutValueLNG(ref ePARAM, ref udtANG_PAR_VAL_ST_LNG), "VB_ANG_PutValueLNG", CLASS_NAME);

					break;

				case 24:
				case 31:
				case 154:
				case 156:
				case 157:
				case 158:
				case 254:
				case 256:
				case 257:
				case 258:
				case 354:
				case 356:
				case 357:
				case 358:
				case 454:
				case 456:
				case 457:
				case 458:
				case 504:
				case 505:
				case 528:
				case 532:
				case 538:
				case 539:
				case 540:
				case 541:
				case 554:
				case 556:
				case 557:
				case 558:
				case 901:
				case 1154:
				case 1156:
				case 1157:
				case 1158:
				case 1254:
				case 1256:
				case 1257:
				case 1258:
				case 1354:
				case 1356:
				case 1357:
				case 1358:
				case 1454:
				case 1456:
				case 1457:
				case 1458:
					udtANG_PAR_VAL_ST_LNG.ANG_PAR_VAL_ST_u = System.Convert.ToInt32(dblValue);
					// Same int conversion and rounding as the tag-2 group; only the tag differs.
					udtANG_PAR_VAL_ST_LNG.ANG_PAR_VAL_ST_t = 3;
					mRC = Common.CheckError (VB_ANG_PutValueLNG(ref ePARAM, ref udtANG_PAR_VAL_ST_LNG), "VB_ANG_PutValueLNG", CLASS_NAME);
					break;

				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 10:
				case 11:
				case 12:
				case 20:
				case 21:
				case 22:
				case 25:
				case 27:
				case 100:
				case 101:
				case 200:
				case 201:
				case 300:
				case 301:
				case 400:
				case 401:
				case 500:
				case 501:
				case 502:
				case 503:
				case 506:
				case 507:
				case 508:
				case 509:
				case 510:
				case 511:
				case 512:
				case 515:
				case 516:
				case 517:
				case 531:
				case 1100:
				case 1101:
				case 1200:
				case 1201:
				case 1300:
				case 1301:
				case 1400:
				case 1401:
					udtANG_PAR_VAL_ST_DBL.ANG_PAR_VAL_ST_u = dblValue;
					// The double value is passed unchanged apart from the earlier radian
					// conversion for 100, 200, 300, 400 and 1100 to 1400.
					udtANG_PAR_VAL_ST_DBL.ANG_PAR_VAL_ST_t = 4;
					mRC = Common.CheckError (VB_ANG_PutValueDBL(ref ePARAM, ref udtANG_PAR_VAL_ST_DBL), "VB_ANG_PutValueDBL", CLASS_NAME);
					break;

				case 122:
				case 123:
				case 126:
				case 222:
				case 223:
				case 226:
				case 322:
				case 323:
				case 326:
				case 422:
				case 423:
				case 426:
				case 522:
				case 523:
				case 524:
				case 525:
				case 526:
				case 529:
				case 530:
				case 533:
				case 535:
				case 1122:
				case 1123:
				case 1126:
				case 1222:
				case 1223:
				case 1226:
				case 1322:
				case 1323:
				case 1326:
				case 1422:
				case 1423:
				case 1426:
					udtANG_PAR_VAL_ST_DBL.ANG_PAR_VAL_ST_u = dblValue;
					// Codes 522 to 525 in this tag-5 group already had CC-to-radian conversion
					// applied before this switch.
					udtANG_PAR_VAL_ST_DBL.ANG_PAR_VAL_ST_t = 5;
					mRC = Common.CheckError (VB_ANG_PutValueDBL(ref ePARAM, ref udtANG_PAR_VAL_ST_DBL), "VB_ANG_PutValueDBL", CLASS_NAME);
					break;

				// As in ANGGetValue, an unknown code sets the error on the shared mRC object and
				// no native call is made.
				default:
					mRC.errCode = 31999;		//Interner Schnittstellenfehler
					break;

			}

			return mRC;
		}


		public override InstrumentReturnCode ANGPutValueSet(eANG_PARAM_SET ePARAM_SET, ref ANG_LONG_DATA udtANG_LONG_DATA)
		{
			// Defaultwerte verwenden
			if(udtANG_LONG_DATA.unLength < ANG_MAX_LONG)
			{
				// Zero-fills the slots from unLength up to ANG_MAX_LONG in the caller's structure:
				// with unLength 10, indices 10 to 74 (65 entries) become 0; alLong must therefore
				// hold at least ANG_MAX_LONG entries.
				for (int i = udtANG_LONG_DATA.unLength; i < ANG_MAX_LONG; i++)
				{
					udtANG_LONG_DATA.alLong[i] = 0;
				}			
			}
			// Because the structure is passed by ref, the zero padding stays in the caller's data
			// after return.
			return Common.CheckError(VB_ANG_PutValueSet(ref ePARAM_SET, ref udtANG_LONG_DATA), "VB_ANG_PutValueSet", CLASS_NAME);
		}


		public override InstrumentReturnCode ANGReadValueSet(eANG_PARAM_SET ePARAM_SET, short intStart, ref short intItemCount, ref ANG_LONG_DATA udtANG_LONG_DATA)
		{
			// intItemCount is passed by ref, so the native call can return the total item count;
			// GetPixelPicture uses that value as its loop end.
			return Common.CheckError(VB_ANG_ReadValueSet(ref ePARAM_SET, ref intStart, ref intItemCount, ref udtANG_LONG_DATA), "VB_ANG_PutValueSet", CLASS_NAME);
		}


		public override InstrumentReturnCode ANGSetContPic(eANG_CCD_TAP eCCD_TAP, ref eON_OFF_TYPE ON_OFF_TYPE)
		{
			return Common.CheckError(VB_ANG_SetContPic(ref eCCD_TAP, ref ON_OFF_TYPE), "VB_ANG_SetContPic", CLASS_NAME);
		}


		public override InstrumentReturnCode ANGExecGeneric(ushort arg1,ref GENERIC_DATA arg2)
		{
			return Common.CheckError(VB_ANG_ExecGeneric(ref arg1,ref arg2), "VB_ANG_ExecGeneric", CLASS_NAME);
		}


		/// <summary>
		/// Pages through a value set starting at intStart, appending each returned block of longs
		/// to a list, until the start position reaches the item count reported by the reads.
		/// </summary>
		public override InstrumentReturnCode GetPixelPicture(eANG_PARAM_SET ePARAM_SET, short intStart, ref int[] colLongData)
		{
			ANG_LONG_DATA udtANG_LONG_DATA = new ANG_LONG_DATA();
			int lngLoops = 0;
			// Data integer is returned by GetLongData
			int intLongItem = 0;
			short intItemCounter = 0;
            // convert array into array list (collection type)
			ArrayList colTempData = new ArrayList();

			do
			{
				// Guard against endless paging, for example when reads keep returning zero items
				// while the start stays below the reported count.
				if (lngLoops > MAX_PIXEL_LOOPS)
				{
					return Common.GetVBinternalError();
				}

				// Any read error ends the method at once, and colLongData is not assigned in that
				// case.
				mRC = ANGReadValueSet(ePARAM_SET, intStart, ref intItemCounter, ref udtANG_LONG_DATA);

				if (mRC.errCode != 0)
				{
					return mRC;
				}

				// write values in ARRAYLIST !!!!
				intLongItem = 0;
				// Only the first unLength slots of each block are copied; the remaining slots of
				// alLong are ignored.
				while (intLongItem < udtANG_LONG_DATA.unLength)
				{
					colTempData.Add(udtANG_LONG_DATA.alLong[intLongItem]);
					intLongItem++;
				}

				// The next start is advanced by the block length; with count 200 and blocks of 75,
				// reads start at 0, 75 and 150, after which 225 ends the loop; Convert.ToInt16
				// throws if the sum exceeds 32767.
				intStart = System.Convert.ToInt16(intStart + udtANG_LONG_DATA.unLength);
				lngLoops++;

			} while(intStart < intItemCounter);

			// return the data collection to the caller
			if (colTempData.Count > 0)
			{
                // The runtime type of the first element determines the typed array that is built,
                // which is then cast to int[].
                colLongData = (int[])colTempData.ToArray(colTempData[0].GetType());
			}
			else
			{
				// When no items were read the caller receives null rather than an empty array.
				colLongData = null;
			}
			return mRC;

		}


		public override InstrumentReturnCode GetPixelPicture700(eANG_PARAM_SET ePARAM_SET, short intStart, ref int[] colLongData)
		{
			// The 700-series routines are not supported by this class and always return the
			// instrument family error.
			return Common.GetInstrumentFamilyError();
		}	
		

		public override InstrumentReturnCode GetPeakStructure700(eANG_PARAM_SET ePARAM_SET, ref int[] colPeakStructure)
		{
			return Common.GetInstrumentFamilyError();		
		}

		#region TMC advanced routines

		//********************************************************************
		// Routines called by pTMCMeasureHzPlanLayer
		//********************************************************************


		public override InstrumentReturnCode GetFace(ref eTMC_FACE eFace)
		{
			// Local structures are needed only because TMCGetAngle2 fills three at once; only the
			// raw angle is used.
			TMC_ANGLE udtTMC_ANGLE = new TMC_ANGLE();
			TMC_RAW_INCLINE udtTMC_RAW_INCLINE = new TMC_RAW_INCLINE();
			TMC_RAW_ANGLE udtTMC_RAW_ANGLE = new TMC_RAW_ANGLE();

			// Default eFace = TMC_FACE_U
			eFace = eTMC_FACE.TMC_FACE_U;

			// Automatic incline mode is always used here, and TMCGetAngle2 has already converted
			// the raw angle from radians before the comparison below.
			mRC = TMCGetAngle2(ref udtTMC_ANGLE, ref udtTMC_RAW_INCLINE, ref udtTMC_RAW_ANGLE, eTMC_INCLINE_PRG.TMC_AUTO_INC);

			if (mRC.errCode == 0)
			{
				eFace = eTMC_FACE.TMC_FACE_1;

				// Values at or above SEMI_CIRCLE count as face 2: a converted dVRaw of 2000000
				// gives face 2, 1999999 gives face 1.
				if (udtTMC_RAW_ANGLE.dVRaw >= SEMI_CIRCLE)
				{
					eFace = eTMC_FACE.TMC_FACE_2;
				}
			}		
		
			return mRC;
		}


		public override InstrumentReturnCode ClearAng2MeasureColl()
		{
			// Clearing returns a success code by writing 0 into the shared mRC object rather than
			// going through CheckError.
			mAng2MeasureColl.Clear();
			mRC.errCode = 0;
			return mRC;
		}


		public override InstrumentReturnCode SetAng2Measure(String strKeyword, eTMC_FACE eFace)
		{
			// The two shorter overloads fill in TMC_AUTO_INC and a cycle of -1, so entries stored
			// through them are found only by GetAng2Measure calls that also use cycle -1.
			return pSetAng2Measure(strKeyword, eFace, eTMC_INCLINE_PRG.TMC_AUTO_INC, -1);
		}	
		

		public override InstrumentReturnCode SetAng2Measure(String strKeyword, eTMC_FACE eFace, eTMC_INCLINE_PRG eINCLINE_PRG)
		{
			return pSetAng2Measure(strKeyword, eFace,eINCLINE_PRG, -1);
		}


		public override InstrumentReturnCode SetAng2Measure(String strKeyword, eTMC_FACE eFace, eTMC_INCLINE_PRG eINCLINE_PRG, short intMeasCycle)
		{
			return pSetAng2Measure(strKeyword, eFace, eINCLINE_PRG, intMeasCycle);
		}


		/// <summary>
		/// Reads the current angle, checks the instrument face against the requested one and stores
		/// the reading under a key built from "K", the keyword, the face's integer value and the
		/// cycle.
		/// </summary>
		private InstrumentReturnCode pSetAng2Measure(String strKeyword, eTMC_FACE eFace, eTMC_INCLINE_PRG eINCLINE_PRG, short intMeasCycle)
		{
			TMC_ANGLE udtTMC_ANGLE = new TMC_ANGLE();
			TMC_RAW_ANGLE udtTMC_RAW_ANGLE = new TMC_RAW_ANGLE();
			TMC_RAW_INCLINE udtTMC_RAW_INCLINE = new TMC_RAW_INCLINE();
			TMC_SUPER_ANGLE udtTMC_SUPER_ANGLE = new TMC_SUPER_ANGLE();

			// The read uses the caller's incline program; its error, if any, passes through
			// unchanged because the face check below runs only on success.
			mRC = TMCGetAngle2(ref udtTMC_ANGLE, ref udtTMC_RAW_INCLINE, ref udtTMC_RAW_ANGLE, eINCLINE_PRG);

			// SPeziell für Kanal 2 Einseiten Messung; a failed read keeps its own error
			if(mRC.errCode == 0 && udtTMC_ANGLE.eFace != (int)eFace)
			{
				// A reading taken on the wrong face is not stored, and the face error replaces the
				// successful read result.
				return Common.GetNotCorrectFaceError(); 
			}	

			if (mRC.errCode == 0)
			{
				// Store the additional instrument data with Hz angle

				if (!mAng2MeasureColl.ContainsKey("K" + strKeyword + System.Convert.ToInt32(eFace).ToString() + intMeasCycle.ToString()))
				{
					udtTMC_SUPER_ANGLE.Angle = udtTMC_ANGLE;
					udtTMC_SUPER_ANGLE.RawAngle = udtTMC_RAW_ANGLE;
					udtTMC_SUPER_ANGLE.RawIncline = udtTMC_RAW_INCLINE;

					mAng2MeasureColl.Add("K" + strKeyword + udtTMC_ANGLE.eFace.ToString() + intMeasCycle.ToString(), udtTMC_SUPER_ANGLE);
				}
				else
				{
					// A duplicate key keeps the first stored reading and reports a collection
					// error; the new reading is discarded.
					mRC = Common.GetVBCollectionError();
				}
			}

			return mRC;
		}

		public override InstrumentReturnCode GetAng2Measure(String strKeyword, eTMC_FACE eFace, ref TMC_SUPER_ANGLE udtTMC_SUPER_ANGLE)
		{
			return pGetAng2Measure(strKeyword, eFace, ref udtTMC_SUPER_ANGLE, -1);
		}


		public override InstrumentReturnCode GetAng2Measure(String strKeyword, eTMC_FACE eFace, ref TMC_SUPER_ANGLE udtTMC_SUPER_ANGLE, short intMeasCycle)
		{
			return pGetAng2Measure(strKeyword, eFace, ref udtTMC_SUPER_ANGLE, intMeasCycle);
		}


		/// <summary>
		/// Looks up a reading stored by pSetAng2Measure using the same key pattern; the cycle must
		/// match the one used when storing.
		/// </summary>
		private InstrumentReturnCode pGetAng2Measure(String strKeyword, eTMC_FACE eFace, ref TMC_SUPER_ANGLE udtTMC_SUPER_ANGLE, short intMeasCycle)
		{
			TMC_SUPER_ANGLE udtTMC_SUPER_ANGLE_TEMP = new TMC_SUPER_ANGLE();

			// Retrieve additional instrument data from collection
			if (!mAng2MeasureColl.ContainsKey("K" + strKeyword + System.Convert.ToInt32(eFace).ToString() + intMeasCycle))
			{
				// On a missing key the caller's structure is left untouched.
				mRC = Common.GetVBCollectionError();
			}
			else
			{
				// The Hashtable holds boxed structs, so the cast unboxes a copy; changing the
				// returned structure does not alter the stored entry.
				udtTMC_SUPER_ANGLE_TEMP = (TMC_SUPER_ANGLE) mAng2MeasureColl["K" + strKeyword + System.Convert.ToInt32(eFace).ToString() + intMeasCycle];
				udtTMC_SUPER_ANGLE = udtTMC_SUPER_ANGLE_TEMP;

				// Success is reported through CheckError with code 0, matching how native
				// successes are reported.
				mRC = Common.CheckError(0, "GetAng2Measure", CLASS_NAME);
			}
            
			return mRC;
		}

		#endregion

		#region Syscal password routines

		//********************************************************************
		//  Routines inherited by External Class GMISyscalFrame
		//********************************************************************

		public override InstrumentReturnCode IsCorrectFace(eTMC_FACE eFace, ref bool blnOk)
		{
			// The temporary starts as TMC_FACE_U, which is also what GetFace leaves it at when the
			// read fails.
			eTMC_FACE eFaceTemp = eTMC_FACE.TMC_FACE_U;

			mRC = GetFace(ref eFaceTemp);

			if (mRC.errCode != 0)
			{
				// blnOk is forced to false on any read error so the caller never sees a stale
				// true.
				blnOk = false;
				return mRC;
			}

			// The comparison is against the face GetFace derives from the vertical raw angle.
			blnOk = (eFaceTemp == eFace ? true : false);

			return mRC;
		}
		#endregion

		//********************************************************************
		// obsolete functions left in the GMI but returning an Instrument Family Error
		//********************************************************************
		public override InstrumentReturnCode TMCSetInclineRawIndex(ref TMC_INCLINE_RAW_INDEX udtTMC_INCLINE_RAW_INDEX)
		{
			// These overrides are kept for the interface and always return the instrument family
			// error without calling the instrument.
			return Common.GetInstrumentFamilyError();
		}

		public override InstrumentReturnCode TMCSetInclineIndex(ref TMC_INCLINE_INDEX udtTMC_INCLINE_INDEX)
		{
			return Common.GetInstrumentFamilyError();
		}

		public override InstrumentReturnCode ANGGetValueSet(ref eANG_PARAM_SET AngParamSet)
		{
			return Common.GetInstrumentFamilyError();
		}

		//! Polling Data from GEOCOM Data Collector EDM Logger (not implemented for LEICA instruments)

		public override InstrumentReturnCode COMEROPollShortData(ref IS_SHORT_DATA EROData)
		{
			return Common.GetInstrumentFamilyError();
		}

		public override InstrumentReturnCode COMEROPollPeakStData(ref IS_PEAK_ST_DATA EROData)
		{
			return Common.GetInstrumentFamilyError();
		}

		public override InstrumentReturnCode COMEROPollLongData(ref IS_LONG_DATA EROData)
		{
			return Common.GetInstrumentFamilyError();
		}

		public override InstrumentReturnCode TMCGetSimpleMea(int WaitTime, ref TMC_HZ_V_ANG OnlyAngle, ref double dSlopeDistance, eTMC_INCLINE_PRG eMode)
		{
			// Wait time and incline mode are copied into locals, so passing them by ref does not
			// change the caller's values.
			mRC = Common.CheckError(VB_TMC_GetSimpleMea(ref WaitTime, ref OnlyAngle, ref dSlopeDistance, ref eMode), "VB_TMC_GetSimpleMea", CLASS_NAME);
            
			if (mRC.errCode == 0)
			{
				// Only the two angles are converted; the slope distance is returned as the native
				// call delivered it.
				OnlyAngle.dHz = Common.RadToCC(OnlyAngle.dHz);
				OnlyAngle.dV = Common.RadToCC(OnlyAngle.dV);
			}

			return mRC;
		}		
	}
}
