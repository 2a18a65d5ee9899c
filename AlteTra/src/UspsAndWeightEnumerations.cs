/*
 * Defines enumerations for USPS package types, restriction types, service levels, sort types and
 * flat-rate container kinds, plus a general weight unit enumeration. Each member carries a short
 * code in a Description attribute, which is held only as metadata and has to be read through
 * reflection. The enums marked DataContract are serialized by member name, because no EnumMember
 * sets a Value, so renaming a member changes its serialized form.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace AlteTra
{
	#region USPS enums

	/// <summary>
	/// Underlying values start at zero while the codes start at "01", so each code is one more than
	/// the member's value: Card is 0 with "01", and RegionalRateBoxB is 20 with "21".
	/// </summary>
	[DataContract(Namespace = "http://www.ralvovo.example/")]
	public enum eUSPSPackageType
	{
		[EnumMember]
		[Description("01")]
		Card,
		[EnumMember]
		[Description("02")]
		Letter,
		[EnumMember]
		[Description("03")]
		Flat,
		[EnumMember]
		[Description("04")]
		Parcel,
		[EnumMember]
		[Description("05")]
		LargeParcel,
		[EnumMember]
		[Description("06")]
		IrregularParcel,
		[EnumMember]
		[Description("07")]
		OversizedParcel,
		[EnumMember]
		[Description("08")]
		FlatRateEnvelope,
		[EnumMember]
		[Description("09")]
		FlatRateLegalEnvelope,
		[EnumMember]
		[Description("10")]
		FlatRatePaddedEnvelope,
		[EnumMember]
		[Description("11")]
		FlatRateGiftCardEnvelope,
		[EnumMember]
		[Description("12")]
		FlatRateWindowEnvelope,
		[EnumMember]
		[Description("13")]
		FlatRateCardboardEnvelope,
		[EnumMember]
		[Description("14")]
		SmallFlatRateEnvelope,
		[EnumMember]
		[Description("15")]
		SmallFlatRateBox,
		[EnumMember]
		[Description("16")]
		MediumFlatRateBox,
		[EnumMember]
		[Description("17")]
		LargeFlatRateBox,
		[EnumMember]
		[Description("18")]
		DVDFlatRateBox,
		[EnumMember]
		[Description("19")]
		LargeVideoFlatRateBox,
		[EnumMember]
		[Description("20")]
		RegionalRateBoxA,
		[EnumMember]
		[Description("21")]
		RegionalRateBoxB,
	}

	/// <summary>
	/// This uses the same offset as the package types: None has value 0 but code "01", so a test
	/// for no restriction checks 0 by value and "01" by code.
	/// </summary>
	[DataContract(Namespace = "http://www.ralvovo.example/")]
	public enum eUSPSRestrictionType
	{
		[EnumMember]
		[Description("01")]
		None,
		[EnumMember]
		[Description("02")]
		Other,
		[EnumMember]
		[Description("03")]
		Quarantine,
		[EnumMember]
		[Description("04")]
		SanitaryPhytosanitaryInspection,
	}

	/// <summary>
	/// These codes follow no order and mix digits and letters, so they cannot be derived from the
	/// member value: Priority_Mail has value 1 but code "21", and Express_Mail has value 4 and code
	/// "EA".
	/// </summary>
	public enum eUSPSServiceLevels
	{
		[EnumMember]
		[Description("14")]
		First_Class_Priority,
		[EnumMember]
		[Description("21")]
		Priority_Mail,
		[EnumMember]
		[Description("06")]
		Parcel_Post,
		[EnumMember]
		[Description("26")]
		Package_Services_Media_Mail,
		[EnumMember]
		[Description("EA")]
		Express_Mail,
		[EnumMember]
		[Description("05")]
		First_Class_Mail_Parcels,
		[EnumMember]
		[Description("08")]
		Library_Mail,
		[EnumMember]
		[Description("22")]
		Media_Mail,
		[EnumMember]
		[Description("E1")]
		Express_Mail_Flat_Rate_Same_Day_Airport,
		[EnumMember]
		[Description("E3")]
		Express_Mail_Flat_Rate_Post_Office_to_Post_Office,
		[EnumMember]
		[Description("15")]
		FirstClassMailInternational,
		[EnumMember]
		[Description("E6")]
		StandardMail,
		[EnumMember]
		[Description("14")]
		ExpressMailInternational,
	}

	/// <summary>
	/// Codes run one above the implicit values, from BMC (0, "01") to ThreeDigit (7, "08").
	/// Inserting a member anywhere but the end shifts the values of later members while their codes
	/// stay fixed.
	/// </summary>
	[DataContract(Namespace = "http://www.ralvovo.example/")]
	public enum eUSPSSortType
	{
		[EnumMember]
		[Description("01")]
		BMC,
		[EnumMember]
		[Description("02")]
		FiveDigit,
		[EnumMember]
		[Description("03")]
		MixedBMC,
		[EnumMember]
		[Description("04")]
		Nonpresorted,
		[EnumMember]
		[Description("05")]
		Presorted,
		[EnumMember]
		[Description("06")]
		SCF,
		[EnumMember]
		[Description("07")]
		SinglePiece,
		[EnumMember]
		[Description("08")]
		ThreeDigit,
	}

	/// <summary>
	/// The members name flat-rate containers rather than amounts, with codes "01" to "10" over
	/// values 0 to 9.
	/// </summary>
	[DataContract(Namespace = "http://www.ralvovo.example/")]
	public enum eUSPSWeight
	{
		[EnumMember]
		[Description("01")]
		Priority_Mail_Window_Flat_Rate_Envelope,
		[EnumMember]
		[Description("02")]
		Express_Mail_Legal_Flat_Rate_Envelope,
		[EnumMember]
		[Description("03")]
		Priority_Mail_Large_Flat_Rate_Box,
		[EnumMember]
		[Description("04")]
		Priority_Mail_Medium_Flat_Rate_Box,
		[EnumMember]
		[Description("05")]
		Priority_Mail_Small_Flat_Rate_Box,
		[EnumMember]
		[Description("06")]
		Priority_Mail_Flat_Rate_Envelope,
		[EnumMember]
		[Description("07")]
		Priority_Mail_Legal_Flat_Rate_Envelope,
		[EnumMember]
		[Description("08")]
		Priority_Mail_Padded_Flat_Rate_Envelope,
		[EnumMember]
		[Description("09")]
		Priority_Mail_Gift_Card_Flat_Rate_Envelope,
		[EnumMember]
		[Description("10")]
		Priority_Mail_Small_Flat_Rate_Envelope,
	}

	#endregion

	/// <summary>
	/// Here each Description code equals its member name, so the serialized name and the code text
	/// are the same for every unit.
	/// </summary>
	[DataContract(Namespace = "http://www.ralvovo.example/")]
	public enum eWeightUnit
	{
		[EnumMember]
		[Description("KG")]
		KG,
		[EnumMember]
		[Description("LBS")]
		LBS,
		[EnumMember]
		[Description("OZ")]
		OZ,
	}


}
