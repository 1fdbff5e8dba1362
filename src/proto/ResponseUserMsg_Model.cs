/*
 * Defines data classes that protobuf-net reads from and writes to protocol-buffer messages, under
 * the nested ResponseUserMsg namespace. Each class is a set of independent optional fields. Each
 * field is a private backing field behind a pass-through property, and the property carries a
 * field number (tag). The serializer finds properties by tag, and nothing in the classes checks
 * values, links fields or requires an order of calls. No class refers to another and no state is
 * shared between instances. Every class also keeps an extension object, where fields whose tags
 * match no member are stored during deserialization and written back on the next serialization.
 */
namespace proto
{
	namespace ResponseUserMsg
	{
		/// <summary>
		/// Carries eleven optional fields under tags 1 to 11: nine ints written as varints and two
		/// strings. When deserializing, protobuf-net creates an instance with the empty constructor
		/// and then sets each property whose tag appears in the input. A tag that never arrives
		/// leaves its field at 0 or at the empty string.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MyIndentBioIndents")]
		public class MyIndentBioIndents : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// The serializer needs a parameterless constructor to create instances, so keep one if
			/// other constructors are added.
			/// </summary>
			public MyIndentBioIndents() {}
			
			private int _id;
			/// <summary>
			/// Tag 1 with TwosComplement is a plain varint. For example, id = 5 goes out as key
			/// byte 0x08 (tag 1 shifted left three bits, wire type 0) followed by 0x05. A negative
			/// value takes ten bytes because it is sign-extended to 64 bits. Only the tag travels
			/// on the wire, so renumbering breaks compatibility with the other side while renaming
			/// the property does not.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			private int _npcID;
			/// <summary>
			/// The DefaultValue of 0 lets protobuf-net skip this member when it equals zero. A zero
			/// npcID therefore produces no bytes at all, and a reader cannot tell zero from absent.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="npcID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int npcID
			{
				get { return _npcID; }
				set { _npcID = value; }
			}
			private int _biologyNumDemand;
			/// <summary>
			/// biologyNumDemand, boneIDDemand and drawingIDDemand at tags 3 to 5 are unrelated
			/// ints. Setting one does not clear or check the others.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="biologyNumDemand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int biologyNumDemand
			{
				get { return _biologyNumDemand; }
				set { _biologyNumDemand = value; }
			}
			private int _boneIDDemand;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="boneIDDemand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int boneIDDemand
			{
				get { return _boneIDDemand; }
				set { _boneIDDemand = value; }
			}
			private int _drawingIDDemand;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="drawingIDDemand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int drawingIDDemand
			{
				get { return _drawingIDDemand; }
				set { _drawingIDDemand = value; }
			}
			/// <summary>
			/// Starts as the empty string rather than null, so the getter returns "" when tag 6
			/// never arrived. The setter does not replace null, so a caller can still store null
			/// here.
			/// </summary>
			private string _attributeDemand = string.Empty;
			/// <summary>
			/// Strings use wire type 2, a length prefix followed by UTF-8 bytes. For example, "ab"
			/// is written as 0x32 (6 shifted left three bits, or-ed with 2), then length 0x02, then
			/// 0x61 0x62. An empty string equals the declared default and is not written.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="attributeDemand", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string attributeDemand
			{
				get { return _attributeDemand; }
				set { _attributeDemand = value; }
			}
			private string _originDrawingDemand = string.Empty;
			/// <summary>
			/// Tag 7 follows the same string rules as tag 6, and the two strings are kept apart
			/// with no parsing of their contents.
			/// </summary>
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="originDrawingDemand", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string originDrawingDemand
			{
				get { return _originDrawingDemand; }
				set { _originDrawingDemand = value; }
			}
			private int _expNum;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="expNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int expNum
			{
				get { return _expNum; }
				set { _expNum = value; }
			}
			private int _goldCoefficient;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="goldCoefficient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int goldCoefficient
			{
				get { return _goldCoefficient; }
				set { _goldCoefficient = value; }
			}
			private int _diamondNum;
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="diamondNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int diamondNum
			{
				get { return _diamondNum; }
				set { _diamondNum = value; }
			}
			private int _timeStamp;
			/// <summary>
			/// This is a signed 32-bit int, so it holds only -2147483648 to 2147483647. Its key
			/// byte is 0x58, which is tag 11 shifted left three bits.
			/// </summary>
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int timeStamp
			{
				get { return _timeStamp; }
				set { _timeStamp = value; }
			}
			/// <summary>
			/// Storage for input fields whose tags match none of the members above. It stays null
			/// until the serializer asks for it to be created.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// Explicit IExtensible implementation. Extensible.GetExtensionObject creates the
			/// object through the ref argument only when createIfMissing is true; otherwise it
			/// returns what is already there. Fields stored here are written out again on the next
			/// serialization, so unknown tags survive a read-modify-write cycle.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Seven optional fields under tags 1 to 7: six ints and one string, indentDemand. Some
		/// member names match those in other classes here, but each class is its own message and
		/// nothing ties their values together.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MyIndentMatIndents")]
		public class MyIndentMatIndents : global::ProtoBuf.IExtensible
		{
			public MyIndentMatIndents() {}
			
			private int _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			private int _npcID;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="npcID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int npcID
			{
				get { return _npcID; }
				set { _npcID = value; }
			}
			private string _indentDemand = string.Empty;
			/// <summary>
			/// indentDemand is passed through as one opaque string. Any structure inside it must be
			/// parsed and checked by whatever reads the property, since nothing happens here.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="indentDemand", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string indentDemand
			{
				get { return _indentDemand; }
				set { _indentDemand = value; }
			}
			private int _expNumber;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="expNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int expNumber
			{
				get { return _expNumber; }
				set { _expNumber = value; }
			}
			private int _goldNumber;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="goldNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int goldNumber
			{
				get { return _goldNumber; }
				set { _goldNumber = value; }
			}
			private int _diamondNumber;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="diamondNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int diamondNumber
			{
				get { return _diamondNumber; }
				set { _diamondNumber = value; }
			}
			private int _timeStamp;
			/// <summary>
			/// In this class timeStamp is tag 7, while MyIndentBioIndents puts its timeStamp at tag
			/// 11. Tags are numbered per message, so the same name can carry different numbers in
			/// different classes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int timeStamp
			{
				get { return _timeStamp; }
				set { _timeStamp = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// Same unknown-field storage as in MyIndentBioIndents; each instance keeps its own.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Nine optional fields under tags 1 to 9: eight ints and the string currencyType. All nine
		/// are independent values with no cross-checks.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MyTravelBusinessmans")]
		public class MyTravelBusinessmans : global::ProtoBuf.IExtensible
		{
			public MyTravelBusinessmans() {}
			
			private int _itemID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int itemID
			{
				get { return _itemID; }
				set { _itemID = value; }
			}
			private int _commodityIdentifier;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="commodityIdentifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int commodityIdentifier
			{
				get { return _commodityIdentifier; }
				set { _commodityIdentifier = value; }
			}
			private int _commodityNumber;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="commodityNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int commodityNumber
			{
				get { return _commodityNumber; }
				set { _commodityNumber = value; }
			}
			private string _currencyType = string.Empty;
			/// <summary>
			/// currencyType is a string while currencyID at tag 5 is an int. The class stores both
			/// as given and does not check that they agree.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="currencyType", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string currencyType
			{
				get { return _currencyType; }
				set { _currencyType = value; }
			}
			private int _currencyID;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="currencyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int currencyID
			{
				get { return _currencyID; }
				set { _currencyID = value; }
			}
			private int _currencyNum;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="currencyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int currencyNum
			{
				get { return _currencyNum; }
				set { _currencyNum = value; }
			}
			private int _isDiscount;
			/// <summary>
			/// isDiscount is an int rather than a bool, so any value the sender writes arrives
			/// unchanged, not only 0 and 1. A 0 is never written because it equals the default.
			/// </summary>
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="isDiscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int isDiscount
			{
				get { return _isDiscount; }
				set { _isDiscount = value; }
			}
			private int _discountPrice;
			/// <summary>
			/// A nonzero discountPrice is written whatever isDiscount holds, because the class
			/// keeps no link between the two.
			/// </summary>
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="discountPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int discountPrice
			{
				get { return _discountPrice; }
				set { _discountPrice = value; }
			}
			private int _isSold;
			/// <summary>
			/// isSold follows the same int-flag rules as isDiscount. Its key byte is 0x48, which is
			/// tag 9 shifted left three bits.
			/// </summary>
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="isSold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int isSold
			{
				get { return _isSold; }
				set { _isSold = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Six optional int fields under tags 1 to 6: two counters and four receive flags numbered
		/// 1 to 4. The flags are separate members rather than a repeated field, so another flag
		/// would need a new property with a new tag.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Mytargettasksupergifts")]
		public class Mytargettasksupergifts : global::ProtoBuf.IExtensible
		{
			public Mytargettasksupergifts() {}
			
			private int _currentFinishNum;
			/// <summary>
			/// currentFinishNum and totalFinishNum are stored separately. Nothing keeps the current
			/// count at or below the total.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="currentFinishNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int currentFinishNum
			{
				get { return _currentFinishNum; }
				set { _currentFinishNum = value; }
			}
			private int _totalFinishNum;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="totalFinishNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int totalFinishNum
			{
				get { return _totalFinishNum; }
				set { _totalFinishNum = value; }
			}
			private int _sgIsReceive1;
			/// <summary>
			/// sgIsReceive1 to sgIsReceive4 map to tags 3 to 6, so flag n sits at tag n + 2. For
			/// example, sgIsReceive4 uses tag 6, whose key byte is 0x30.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sgIsReceive1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int sgIsReceive1
			{
				get { return _sgIsReceive1; }
				set { _sgIsReceive1 = value; }
			}
			private int _sgIsReceive2;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="sgIsReceive2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int sgIsReceive2
			{
				get { return _sgIsReceive2; }
				set { _sgIsReceive2 = value; }
			}
			private int _sgIsReceive3;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="sgIsReceive3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int sgIsReceive3
			{
				get { return _sgIsReceive3; }
				set { _sgIsReceive3 = value; }
			}
			private int _sgIsReceive4;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="sgIsReceive4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int sgIsReceive4
			{
				get { return _sgIsReceive4; }
				set { _sgIsReceive4 = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// Same unknown-field storage as the other classes.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Eleven optional int fields under tags 1 to 11: id, task and event identifiers, progress
		/// counts, a finish value, a wait start time and three reward amounts.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MyTargetTasks")]
		public class MyTargetTasks : global::ProtoBuf.IExtensible
		{
			public MyTargetTasks() {}
			
			private int _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			private int _taskID;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="taskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int taskID
			{
				get { return _taskID; }
				set { _taskID = value; }
			}
			private int _eventType;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int eventType
			{
				get { return _eventType; }
				set { _eventType = value; }
			}
			private int _eventID;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="eventID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int eventID
			{
				get { return _eventID; }
				set { _eventID = value; }
			}
			private int _currentFinishNum;
			/// <summary>
			/// Progress against demandNum is not computed here. currentFinishNum, demandNum and
			/// targetIsFinish are independent values, and they can disagree if the sender sets them
			/// that way.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="currentFinishNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int currentFinishNum
			{
				get { return _currentFinishNum; }
				set { _currentFinishNum = value; }
			}
			private int _demandNum;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="demandNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int demandNum
			{
				get { return _demandNum; }
				set { _demandNum = value; }
			}
			private int _targetIsFinish;
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="targetIsFinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int targetIsFinish
			{
				get { return _targetIsFinish; }
				set { _targetIsFinish = value; }
			}
			private int _startWaitTimeStamp;
			/// <summary>
			/// startWaitTimeStamp at tag 8 (key byte 0x40) is a signed 32-bit value, like the other
			/// time members in this file.
			/// </summary>
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="startWaitTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int startWaitTimeStamp
			{
				get { return _startWaitTimeStamp; }
				set { _startWaitTimeStamp = value; }
			}
			private int _expNumber;
			/// <summary>
			/// expNumber, goldNumber and diamondNumber reuse the names from MyIndentMatIndents but
			/// sit at tags 9 to 11 here, not 4 to 6.
			/// </summary>
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="expNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int expNumber
			{
				get { return _expNumber; }
				set { _expNumber = value; }
			}
			private int _goldNumber;
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="goldNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int goldNumber
			{
				get { return _goldNumber; }
				set { _goldNumber = value; }
			}
			private int _diamondNumber;
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="diamondNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int diamondNumber
			{
				get { return _diamondNumber; }
				set { _diamondNumber = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Holds a single int, finishTaskID, at tag 2. No member here uses tag 1.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MySystemTaskFinishIds")]
		public class MySystemTaskFinishIds : global::ProtoBuf.IExtensible
		{
			public MySystemTaskFinishIds() {}
			
			private int _finishTaskID;
			/// <summary>
			/// Because the only member is tag 2 (key byte 0x10), a tag-1 field in the input sets no
			/// property and is kept in extensionObject instead. A finishTaskID of 0 is skipped, so
			/// such an instance with nothing stored in its extension object serializes to zero
			/// bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="finishTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int finishTaskID
			{
				get { return _finishTaskID; }
				set { _finishTaskID = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Three optional ints: id, obtainTime and isSee at tags 1 to 3. MyStoryLineGoodss has the
		/// same members, tags and types, so bytes written from one can be read as the other,
		/// although they remain distinct C# types.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MyStoryLineLetters")]
		public class MyStoryLineLetters : global::ProtoBuf.IExtensible
		{
			public MyStoryLineLetters() {}
			
			private int _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			private int _obtainTime;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="obtainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int obtainTime
			{
				get { return _obtainTime; }
				set { _obtainTime = value; }
			}
			private int _isSee;
			/// <summary>
			/// isSee is an int, not a bool. Because 0 is skipped on write, an entry with isSee 0
			/// carries at most its id and obtainTime.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="isSee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int isSee
			{
				get { return _isSee; }
				set { _isSee = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Same layout as MyStoryLineLetters: id, obtainTime and isSee at tags 1 to 3, all varint
		/// ints that default to 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MyStoryLineGoodss")]
		public class MyStoryLineGoodss : global::ProtoBuf.IExtensible
		{
			public MyStoryLineGoodss() {}
			
			private int _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			private int _obtainTime;
			/// <summary>
			/// obtainTime is a signed 32-bit value with the same range as the other time members.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="obtainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int obtainTime
			{
				get { return _obtainTime; }
				set { _obtainTime = value; }
			}
			private int _isSee;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="isSee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int isSee
			{
				get { return _isSee; }
				set { _isSee = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Five optional ints at tags 1 to 5: id, currentIndex, two separate last-time values and
		/// isAdvanceBuy.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MySignIns")]
		public class MySignIns : global::ProtoBuf.IExtensible
		{
			public MySignIns() {}
			
			private int _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			private int _currentIndex;
			/// <summary>
			/// currentIndex has no bounds here. Any range check against whatever it indexes must
			/// happen where the property is read.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="currentIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int currentIndex
			{
				get { return _currentIndex; }
				set { _currentIndex = value; }
			}
			private int _lastTimeStamp_Day;
			/// <summary>
			/// lastTimeStamp_Day and lastTimeStamp_Month at tags 3 and 4 are separate 32-bit
			/// values. The class neither relates them nor derives one from the other.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="lastTimeStamp_Day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int lastTimeStamp_Day
			{
				get { return _lastTimeStamp_Day; }
				set { _lastTimeStamp_Day = value; }
			}
			private int _lastTimeStamp_Month;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="lastTimeStamp_Month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int lastTimeStamp_Month
			{
				get { return _lastTimeStamp_Month; }
				set { _lastTimeStamp_Month = value; }
			}
			private int _isAdvanceBuy;
			/// <summary>
			/// isAdvanceBuy is an int flag, and as elsewhere a 0 is never written.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="isAdvanceBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int isAdvanceBuy
			{
				get { return _isAdvanceBuy; }
				set { _isAdvanceBuy = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// Nine optional ints: id and startTimeStamp at tags 1 and 2, then one state per day for
		/// days 1 to 7 at tags 3 to 9.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MySevendayRewards")]
		public class MySevendayRewards : global::ProtoBuf.IExtensible
		{
			public MySevendayRewards() {}
			
			private int _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			private int _startTimeStamp;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="startTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int startTimeStamp
			{
				get { return _startTimeStamp; }
				set { _startTimeStamp = value; }
			}
			private int _day1_State;
			/// <summary>
			/// day1_State is tag 3, and day n uses tag n + 2. So day7_State is tag 9, with key byte
			/// 0x48.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="day1_State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int day1_State
			{
				get { return _day1_State; }
				set { _day1_State = value; }
			}
			private int _day2_State;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="day2_State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int day2_State
			{
				get { return _day2_State; }
				set { _day2_State = value; }
			}
			private int _day3_State;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="day3_State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int day3_State
			{
				get { return _day3_State; }
				set { _day3_State = value; }
			}
			private int _day4_State;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="day4_State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int day4_State
			{
				get { return _day4_State; }
				set { _day4_State = value; }
			}
			private int _day5_State;
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="day5_State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int day5_State
			{
				get { return _day5_State; }
				set { _day5_State = value; }
			}
			private int _day6_State;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="day6_State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int day6_State
			{
				get { return _day6_State; }
				set { _day6_State = value; }
			}
			private int _day7_State;
			/// <summary>
			/// The seven day states are separate members rather than a repeated field. Each state
			/// left at 0 stays off the wire, so an instance with only id set writes just tag 1.
			/// </summary>
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="day7_State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int day7_State
			{
				get { return _day7_State; }
				set { _day7_State = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// As in the other classes, a tag this class lacks, such as 10, is kept in
			/// extensionObject and written back out on the next serialization.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	}
}
