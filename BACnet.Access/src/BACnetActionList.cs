/*
 * Wraps a native action list held in an 8-byte block and keeps a managed array of
 * BACnetActionCommand wrappers, one per native command, in step with it. A list built from a
 * pointer, re-pointed through OnChangedDataPtr, or overwritten by CloneFrom rebuilds that array
 * from the native count and per-index pointers. A list built from a LannonexActionList first
 * creates its command entries, then hands the first entry's pointer and the count to the native
 * init call. ToLannonexActionList turns the wrappers back into a managed list, and disposing
 * releases the wrappers before the base data.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;

using BACnet.Types;

namespace BACnet.Access
{
	/// <summary>
	/// BACnetActionList structure
	/// </summary>
	public sealed class BACnetActionList : BACnetData
	{
		#region Constants

		public const int StructSize = 8;

		#endregion // Constants

		#region Fields

		/// <summary>
		/// Managed wrappers over the native commands. The parameterless constructor leaves this
		/// null, and it stays null until allocActionCommands or init runs.
		/// </summary>
		private BACnetActionCommand[] actionCommands;

		#endregion // Fields

		#region Constructor

		public BACnetActionList()
			: base(StructSize, Flags.Nothing)
		{ }

		public BACnetActionList(IntPtr actionListPtr)
			: base(actionListPtr, Flags.Nothing)
		{
			allocActionCommands();
		}

		public BACnetActionList(LannonexActionList actionList)
			: base(StructSize, Flags.Nothing)
		{
			init(actionList);
		}

		public BACnetActionList(IntPtr actionListPtr, LannonexActionList actionList)
			: base(actionListPtr, Flags.Nothing)
		{
			init(actionList);
		}

		/// <summary>
		/// Reads the command count from native memory and wraps the pointer for each index,
		/// replacing any earlier array. A count of 0 gives an empty array, not null.
		/// </summary>
		private void allocActionCommands()
		{
            actionCommands = new BACnetActionCommand[ActionCommandCount];

            for (int i = 0; i < actionCommands.Length; ++i)
            {
                actionCommands[i] = new BACnetActionCommand(GetActionCommandPtr(i));
            }
		}

		protected override void OnChangedDataPtr()
		{
			allocActionCommands();
		}

		#endregion Constructor

		#region Converter

        public LannonexActionList ToLannonexActionList()
        {
            // The loop bound comes from native memory but the items come from the wrapper array,
            // so the two must describe the same list.
            int numActionObjects = ActionCommandCount;
            LannonexArray<LannonexActionCommand> actionCommands = new LannonexArray<LannonexActionCommand>(numActionObjects);

            for (int n = 0; n < numActionObjects; ++n)
                actionCommands.Items.Add(this.ActionCommands[n].ToLannonexActionCommand());

            return new LannonexActionList(actionCommands);
        }
		#endregion // Converter

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (!this.Disposed)
			{
				if (disposing)
				{
					// actionCommands is null for a list made with the parameterless constructor,
					// so there may be no wrappers to dispose.
					foreach (var actionCom in actionCommands ?? new BACnetActionCommand[0])
					{
						actionCom.Dispose();
					}
				}
				base.Dispose(disposing);
			}
		}

		#endregion // Dispose

		#region Init

		private void init(LannonexActionList actionList)
		{
			actionCommands = BACnetActionCommand.GetEntries(actionList.ActionCommands);
            // An empty list passes IntPtr.Zero because there is no first entry to take a pointer
            // from.
            IntPtr actionCommandsPtr = (actionCommands.Length > 0) ? actionCommands[0].DataPtr : IntPtr.Zero;
			// The count is narrowed to Int16 to match the native signature.
			BACnetInitActionList(DataPtr, actionCommandsPtr, (short)actionList.ActionCommands.Items.Count);
		}

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern Byte BACnetInitActionList(IntPtr pActionList, IntPtr pActionCommands, Int16 actionCount);

		#endregion // Init

		#region Action Command

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetActionListCommandPtr(IntPtr pActionList, Int16 index);

		/// <summary>
		/// Native command indexes are 16-bit, so the index is cast to Int16 before the call.
		/// </summary>
		public IntPtr GetActionCommandPtr(Int32 index)
		{
			return BACnetGetActionListCommandPtr(DataPtr, (Int16)index);
		}

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.I2)]
		public static extern Int16 BACnetGetActionListCommandCount(IntPtr pActionList);

		public Int32 GetActionCommandCount()
		{
			return BACnetGetActionListCommandCount(DataPtr);
		}

		#endregion // Action Command

		#region Clone

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern Byte BACnetCloneActionList(IntPtr pDestActionList, IntPtr pSrcActionList);

		public void CloneFrom(BACnetActionList srcActionList)
		{
			// A zero result means the native clone failed, and it is raised as
			// BACnetAccessException.
			if (BACnetCloneActionList(this.DataPtr, srcActionList.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
			// The clone replaces the native commands, so the wrappers are rebuilt to point at the
			// new data.
			allocActionCommands();
		}

		#endregion // Clone 

		#region Properties

		public override BACnetDataType DataType
		{
			get
			{
				return BACnetDataType.BACNET_ACTION_LIST;
			}
		}

		public override Int32 DataSize 
		{
			get
			{
				return StructSize;
			}
		}

		public Int32 ActionCommandCount
		{
			get
			{
				return GetActionCommandCount();
			}
		}

		public BACnetActionCommand[] ActionCommands
		{
			get
			{
				return actionCommands;
			}
		}

		#endregion Properties
	}
}
