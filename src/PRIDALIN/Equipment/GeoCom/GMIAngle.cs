/*
 * Declares an abstract contract for one group of instrument operations and contains no logic of
 * its own, so a derived class must supply every member except the Common field. Every operation
 * apart from GetGMIObject and GetGMISubsystems returns an InstrumentReturnCode. Readings come back
 * to the caller through ref parameters, while settings go in by value or by ref. Code holding a
 * GMIAngle reference can use any derived implementation through the same calls. The only shared
 * state is Common, and nothing here assigns it.
 */
namespace PRIDALIN.Equipment.GeoCom
{
	using System;

	/// <summary>
	/// ComVisible(false) keeps this class out of COM type export even when the assembly itself is
	/// COM-visible.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class GMIAngle
	{
		#region Constructor

		/// <summary> 
		/// Constructor  
		/// </summary> 
		protected GMIAngle()
		{
		}

		#endregion

		#region Public Field

		/// <summary>
		/// This is a public field, not a property, and the protected constructor leaves it null, so
		/// a derived class or its creator must assign it before use. Dereferencing it while it is
		/// null throws NullReferenceException.
		/// </summary>
		public GMICommon	 Common;	// Common functions

		#endregion

		/// <summary> 
		/// GetGMIObject  
		/// </summary> 
		/// <returns> 
		/// eGMI_OBJECTS: Object 
		/// </returns> 
		public abstract eGMI_OBJECTS	GetGMIObject();

		/// <summary>
		/// GetGMISubsystems and GetGMIObject report through their return values, while every other
		/// member returns InstrumentReturnCode and passes data through parameters.
		/// </summary>
		public abstract string GetGMISubsystems();
		/// <summary>
		/// StartSubSystem is paired with StopSubSystem. The base class enforces no call order, so
		/// any rule about starting first belongs to the derived implementation.
		/// </summary>
		public abstract InstrumentReturnCode StartSubSystem();
		public abstract InstrumentReturnCode StopSubSystem();
		/// <summary>
		/// With ref, the caller's struct variable must be definitely assigned before the call, and
		/// the implementation may overwrite it in place.
		/// </summary>
		public abstract InstrumentReturnCode TMCGetInclineCross(ref TMC_INCLINE_CROSS udtTMC_INCLINE_CROSS);
		public abstract InstrumentReturnCode TMCDoMeasure(eTMC_MEASURE_PRG eMEASURE_PRG, eTMC_INCLINE_PRG eINCLINE_PRG);
		/// <summary>
		/// TMCGetAngle2 and TMCGetMeaAngle2 have identical signatures: three ref outputs plus an
		/// incline program selector passed by value.
		/// </summary>
		public abstract InstrumentReturnCode TMCGetAngle2(ref TMC_ANGLE udtTMC_ANGLE, ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE, ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE, eTMC_INCLINE_PRG eINCLINE_PRG);
		public abstract InstrumentReturnCode TMCGetMeaAngle2(ref TMC_ANGLE udtTMC_ANGLE, ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE, ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE, eTMC_INCLINE_PRG eINCLINE_PRG);
		/// <summary>
		/// Each getter here returns one double through ref and matches a setter below that takes
		/// the same double by value.
		/// </summary>
		public abstract InstrumentReturnCode TMCGetAngleAxisFault(ref double dblAxisFault);
		public abstract InstrumentReturnCode TMCGetAngleColFault(ref double dblColFault);
		public abstract InstrumentReturnCode TMCGetAngleColTemp(ref double dblColTemp);
		public abstract InstrumentReturnCode TMCGetAngleRawIndex(ref double dblRawIndex);
		public abstract InstrumentReturnCode TMCGetAngleVVITemp(ref double dblVITemp);
		public abstract InstrumentReturnCode TMCGetIncline1(eTMC_INCLINE_MODE eINCLINE_MODE, ref TMC_INCLINE udtTMC_INCLINE);
		public abstract InstrumentReturnCode TMCGetInclineIndex(ref TMC_INCLINE_INDEX udtTMC_INCLINE_INDEX);
		public abstract InstrumentReturnCode TMCGetInclineRawIndex(ref TMC_INCLINE_RAW_INDEX udtTMC_INCLINE_RAW_INDEX);
		public abstract InstrumentReturnCode TMCGetInclineSwitch(ref eON_OFF_TYPE ON_OFF_TYPE);
		public abstract InstrumentReturnCode TMCGetInclineTempInd(ref TMC_INCLINE_INDEX_TEMP udtTMC_INCLINE_INDEX_TEMP);
		public abstract InstrumentReturnCode TMCGetInclineTime(ref TMC_INCLINE_TIME udtTMC_INCLINE_TIME);
		public abstract InstrumentReturnCode TMCGetPolar1(int lngSysTime, ref TMC_DISTANCE udtTMC_DISTANCE, eTMC_INCLINE_PRG eINCLINE_PRG);
		public abstract InstrumentReturnCode TMCSetAngleAxisFault(double dblAxisFault);
		public abstract InstrumentReturnCode TMCSetAngleColFault(double dblColFault);
		public abstract InstrumentReturnCode TMCSetAngleColTemp(double dblColTemp);
		public abstract InstrumentReturnCode TMCSetAngleRawIndex(double dblRawIndex);
		public abstract InstrumentReturnCode TMCSetAngleVVITemp(double dblVITemp);
		public abstract InstrumentReturnCode TMCSetInclineCross(ref TMC_INCLINE_CROSS udtTMC_INCLINE_CROSS);
		public abstract InstrumentReturnCode TMCSetInclineSwitch(eON_OFF_TYPE ON_OFF_TYPE);
		public abstract InstrumentReturnCode TMCSetInclineTempInd(ref TMC_INCLINE_INDEX_TEMP udtTMC_INCLINE_INDEX_TEMP);
		public abstract InstrumentReturnCode TMCSetInclineTime(ref TMC_INCLINE_TIME udtTMC_INCLINE_TIME);
		/// <summary>
		/// Both times are plain ints, and the contract states no unit or range.
		/// </summary>
		public abstract InstrumentReturnCode TMCSetMeasureTime(int lngMeasTime, int lngCycleTime);
		public abstract InstrumentReturnCode TMCSetEdmMode(eEDM_MODE EDMMode);
		public abstract InstrumentReturnCode TMCSetStabChkLev(eTMC_STAB_CHK eSTAB_CHK);
		/// <summary>
		/// The Srv methods take two sets of ref readings and a short timeout. Because the timeout
		/// is a short, it cannot exceed 32767, whatever its unit.
		/// </summary>
		public abstract InstrumentReturnCode TMCSrvHzCol(ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE1, ref TMC_ANGLE udtTMC_ANGLE1, ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE2, ref TMC_ANGLE udtTMC_ANGLE2, short intTimeout);
		public abstract InstrumentReturnCode TMCSrvInclineIndex(ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE1, ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE2, short intTimeout);
		public abstract InstrumentReturnCode TMCSrvRawInclineIndex(ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE1, ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE2, short intTimeout);
		public abstract InstrumentReturnCode TMCSrvTiltAxis(ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE1, ref TMC_ANGLE udtTMC_ANGLE1, ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE2, ref TMC_ANGLE udtTMC_ANGLE2, short intTimeout);
		public abstract InstrumentReturnCode TMCSrvVerIndex(ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE1, ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE2, short intTimeout);
		public abstract InstrumentReturnCode TMCSrvVerRawIndex(ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE1, ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE2, short intTimeout);
		public abstract InstrumentReturnCode ANGSetPwd();
		public abstract InstrumentReturnCode ANGClrPwd();
		/// <summary>
		/// intLeanDiamMode is passed as a raw short rather than an enum, so the type itself does
		/// not restrict its values.
		/// </summary>
		public abstract InstrumentReturnCode ANGGetAngle(eANG_COMMAND_TYPE eCOMMAND_TYPE, int lngSysTime, ref ANG_RESULT_ST udtANG_RESULT_ST, short intLeanDiamMode);
		public abstract InstrumentReturnCode ANGGetValue(eANG_PARAM ePARAM, ref double dblValue);
		public abstract InstrumentReturnCode ANGMeas(eANG_SENSOR eSENSOR, eANG_HW_MODE eHW_MODE, short intExpCnt, short intAccClass, ref double dblRawAngle1, ref double dblRawAngle2);
		public abstract InstrumentReturnCode ANGInit(eINIT_MODE INIT_MODE);
		public abstract InstrumentReturnCode ANGInitTap(eANG_CCD_TAP eCCD_TAP);
		public abstract InstrumentReturnCode ANGAdjustIllum(eANG_CCD_TAP eCCD_TAP);
		public abstract InstrumentReturnCode ANGPutValue(eANG_PARAM ePARAM, double dblValue);
		public abstract InstrumentReturnCode ANGPutValueSet(eANG_PARAM_SET ePARAM_SET, ref ANG_LONG_DATA udtANG_LONG_DATA);
		/// <summary>
		/// intItemCount is ref, so the same variable carries a count in and may carry an updated
		/// count back out.
		/// </summary>
		public abstract InstrumentReturnCode ANGReadValueSet(eANG_PARAM_SET ePARAM_SET, short intStart, ref short intItemCount, ref ANG_LONG_DATA udtANG_LONG_DATA);
		public abstract InstrumentReturnCode ANGSetContPic(eANG_CCD_TAP eCCD_TAP, ref eON_OFF_TYPE ON_OFF_TYPE);
		/// <summary>
		/// arg1 is an unsigned 16-bit value, which limits it to the range 0 through 65535.
		/// </summary>
		public abstract InstrumentReturnCode ANGExecGeneric(System.UInt16 arg1, ref GENERIC_DATA arg2);
		/// <summary>
		/// Because the array is passed by ref, the implementation may replace the caller's array
		/// with a new one. Code should read the variable after the call rather than an earlier copy
		/// of the reference.
		/// </summary>
		public abstract InstrumentReturnCode GetPixelPicture(eANG_PARAM_SET ePARAM_SET, short intStart, ref int[] colLongData);
		public abstract InstrumentReturnCode GetPixelPicture700(eANG_PARAM_SET ePARAM_SET, short intStart, ref int[] colLongData);
		public abstract InstrumentReturnCode GetPeakStructure700(eANG_PARAM_SET ePARAM_SET, ref int[] colPeakStructure);
		public abstract InstrumentReturnCode GetFace(ref eTMC_FACE eFace);
		public abstract InstrumentReturnCode ClearAng2MeasureColl();
		/// <summary>
		/// SetAng2Measure has three overloads, each adding one trailing parameter. Since all three
		/// are abstract, the base class does no delegation between them, and every subclass must
		/// implement each one.
		/// </summary>
		public abstract InstrumentReturnCode SetAng2Measure(string strKeyword, eTMC_FACE eFace);
		public abstract InstrumentReturnCode SetAng2Measure(string strKeyword, eTMC_FACE eFace, eTMC_INCLINE_PRG eINCLINE_PRG);
		public abstract InstrumentReturnCode SetAng2Measure(string strKeyword, eTMC_FACE eFace, eTMC_INCLINE_PRG eINCLINE_PRG, short intMeasCycle);
		/// <summary>
		/// GetAng2Measure mirrors the Set overloads, taking the same keyword and face along with an
		/// optional measure cycle.
		/// </summary>
		public abstract InstrumentReturnCode GetAng2Measure(string strKeyword, eTMC_FACE eFace, ref TMC_SUPER_ANGLE udtTMC_SUPER_ANGLE);
		public abstract InstrumentReturnCode GetAng2Measure(string strKeyword, eTMC_FACE eFace, ref TMC_SUPER_ANGLE udtTMC_SUPER_ANGLE, short intMeasCycle);
		/// <summary>
		/// The face check answers through blnOk, separately from the return code, so a caller has
		/// to examine both.
		/// </summary>
		public abstract InstrumentReturnCode IsCorrectFace(eTMC_FACE eFace, ref bool blnOk);
		public abstract InstrumentReturnCode TMCSetInclineRawIndex(ref TMC_INCLINE_RAW_INDEX udtTMC_INCLINE_RAW_INDEX);
		public abstract InstrumentReturnCode TMCSetInclineIndex(ref TMC_INCLINE_INDEX udtTMC_INCLINE_INDEX);
		/// <summary>
		/// TMCGetSimpleMea returns two results through ref: the angle pair and the slope distance.
		/// </summary>
		public abstract InstrumentReturnCode TMCGetSimpleMea(int WaitTime, ref TMC_HZ_V_ANG OnlyAngle, ref double dSlopeDistance, eTMC_INCLINE_PRG eMode);
		public abstract InstrumentReturnCode ANGGetValueSet(ref eANG_PARAM_SET AngParamSet);
		/// <summary>
		/// The three COMERO poll methods differ only in which data struct they fill by ref.
		/// </summary>
		public abstract InstrumentReturnCode COMEROPollShortData(ref IS_SHORT_DATA EROData);
		public abstract InstrumentReturnCode COMEROPollPeakStData(ref IS_PEAK_ST_DATA EROData);
		public abstract InstrumentReturnCode COMEROPollLongData(ref IS_LONG_DATA EROData);
	}
}
