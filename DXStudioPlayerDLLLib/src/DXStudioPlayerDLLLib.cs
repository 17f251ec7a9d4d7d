/*
 * Connects .NET event handlers to COM connection points and declares a creatable COM class for
 * component registration. Each event provider wraps the IConnectionPointContainer passed to its
 * constructor. For the player events, the first handler added calls Init, which finds the
 * connection point for a fixed event interface id and starts an empty list of sink helpers. Each
 * add advises a new sink helper that holds one delegate and stores the returned cookie; each
 * remove unadvises the matching helper by that cookie and releases the connection point once the
 * last helper is gone. Sink helpers receive the COM callbacks and forward them to the delegate
 * they hold.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;
namespace DXStudioPlayerDLLLib
{
	/// <summary>
	/// Sink object for the network set event interface; it carries only the cookie from Advise.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _INetworkSetEvents_SinkHelper : _INetworkSetEvents
	{
		/// <summary>
		/// Cookie returned by Advise; Unadvise needs it to detach this sink.
		/// </summary>
		public int m_dwCookie;
		internal _INetworkSetEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}
	}
	internal sealed partial class _INetworkSetEvents_EventProvider : _INetworkSetEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Finds the container's connection point for the interface id built below and replaces the
		/// sink list with an empty one. FindConnectionPoint throws on a failing HRESULT, and then
		/// neither field is assigned.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid iid = new Guid(new byte[]
			{
				15,
				184,
				51,
				114,
				78,
				146,
				65,
				66,
				178,
				144,
				100,
				120,
				119,
				204,
				149,
				94
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			this.m_ConnectionPoint = (IConnectionPoint)connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Throws InvalidCastException if pContainer does not implement IConnectionPointContainer;
		/// no connection point is looked up until Init runs.
		/// </summary>
		public _INetworkSetEvents_EventProvider(object pContainer)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
		}
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Sink object advised on the player connection point; the event source calls its four methods,
	/// and each one forwards to its own delegate.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _IDXStudioPlayerEvents_SinkHelper : _IDXStudioPlayerEvents
	{
		/// <summary>
		/// The provider sets only one of these four delegates on each helper and leaves the rest
		/// null, so each helper reacts to exactly one kind of callback.
		/// </summary>
		public _IDXStudioPlayerEvents_ReceiveEventHandler m_ReceiveDelegate;
		public _IDXStudioPlayerEvents_LoadEventHandler m_LoadDelegate;
		public _IDXStudioPlayerEvents_FrameUpdateEventHandler m_FrameUpdateDelegate;
		public _IDXStudioPlayerEvents_DebugBreakpointHitEventHandler m_DebugBreakpointHitDelegate;
		public int m_dwCookie;
		/// <summary>
		/// With no Receive delegate set, for example on a helper created for Load, the callback
		/// does nothing.
		/// </summary>
		public void Receive(string Message_)
		{
			if (this.m_ReceiveDelegate != null)
			{
				this.m_ReceiveDelegate(Message_);
			}
		}
		public void Load(bool Success)
		{
			if (this.m_LoadDelegate != null)
			{
				this.m_LoadDelegate(Success);
			}
		}
		public void FrameUpdate(float fDelta)
		{
			if (this.m_FrameUpdateDelegate != null)
			{
				this.m_FrameUpdateDelegate(fDelta);
			}
		}
		public void DebugBreakpointHit(string StateName)
		{
			if (this.m_DebugBreakpointHitDelegate != null)
			{
				this.m_DebugBreakpointHitDelegate(StateName);
			}
		}
		/// <summary>
		/// Starts with cookie 0 and no delegates; the provider fills in both after Advise succeeds.
		/// </summary>
		internal _IDXStudioPlayerEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ReceiveDelegate = null;
			this.m_LoadDelegate = null;
			this.m_FrameUpdateDelegate = null;
			this.m_DebugBreakpointHitDelegate = null;
		}
	}
	internal sealed partial class _IDXStudioPlayerEvents_EventProvider : _IDXStudioPlayerEvents_Event, IDisposable
	{
		/// <summary>
		/// Container given to the constructor; Init queries it for the connection point.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one helper per added handler; it is null before the first add and again after the
		/// last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not yet looked up or already released; add checks it to decide whether Init
		/// must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// FindConnectionPoint throws on failure, leaving m_ConnectionPoint null so the next add
		/// retries the lookup.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid iid = new Guid(new byte[]
			{
				190,
				215,
				130,
				156,
				12,
				47,
				198,
				71,
				134,
				57,
				102,
				244,
				248,
				176,
				242,
				105
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			this.m_ConnectionPoint = (IConnectionPoint)connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		public event _IDXStudioPlayerEvents_ReceiveEventHandler Receive
		{
			add
			{
				// Locks on this provider, so adds and removes for all four events, including Init,
				// never interleave.
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					// Advise runs before the helper is stored. If it throws, the helper is not
					// added, the lock is released by finally, and the connection point from Init
					// stays set.
					_IDXStudioPlayerEvents_SinkHelper helper = new _IDXStudioPlayerEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					// The delegate is set after Advise, so a callback arriving in between finds it
					// null and is ignored.
					helper.m_ReceiveDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					// A null list means nothing was added or the last helper was removed, so
					// remove does nothing.
					if (this.m_aEventSinkHelpers != null)
					{
						// The count is read before RemoveAt; the loop breaks right after removing,
						// so the count never indexes the shorter list.
						int count = this.m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							do
							{
								_IDXStudioPlayerEvents_SinkHelper helper = (_IDXStudioPlayerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
								// Delegate.Equals compares target and method. A handler added
								// twice owns two helpers, and each remove call detaches only the
								// first match; an unknown handler leaves everything unchanged.
								if (helper.m_ReceiveDelegate != null && ((Delegate)helper.m_ReceiveDelegate).Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
									// count is the list size before removal, so count <= 1 means
									// the list is now empty. Example: with one Load and one
									// Receive helper, count is 2 and removing Receive keeps the
									// connection point; removing Load then sees count 1, releases
									// it, and the next add runs Init again.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same add and remove steps as Receive, storing and matching the Load delegate on separate
		/// helpers in the same list.
		/// </summary>
		public event _IDXStudioPlayerEvents_LoadEventHandler Load
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_IDXStudioPlayerEvents_SinkHelper helper = new _IDXStudioPlayerEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_LoadDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = this.m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							do
							{
								_IDXStudioPlayerEvents_SinkHelper helper = (_IDXStudioPlayerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
								if (helper.m_LoadDelegate != null && ((Delegate)helper.m_LoadDelegate).Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
									if (count <= 1)
									{
										Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same pattern as Receive, keyed on the FrameUpdate delegate.
		/// </summary>
		public event _IDXStudioPlayerEvents_FrameUpdateEventHandler FrameUpdate
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_IDXStudioPlayerEvents_SinkHelper helper = new _IDXStudioPlayerEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_FrameUpdateDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = this.m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							do
							{
								_IDXStudioPlayerEvents_SinkHelper helper = (_IDXStudioPlayerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
								if (helper.m_FrameUpdateDelegate != null && ((Delegate)helper.m_FrameUpdateDelegate).Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
									if (count <= 1)
									{
										Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same pattern as Receive, keyed on the DebugBreakpointHit delegate.
		/// </summary>
		public event _IDXStudioPlayerEvents_DebugBreakpointHitEventHandler DebugBreakpointHit
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_IDXStudioPlayerEvents_SinkHelper helper = new _IDXStudioPlayerEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_DebugBreakpointHitDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = this.m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							do
							{
								_IDXStudioPlayerEvents_SinkHelper helper = (_IDXStudioPlayerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
								if (helper.m_DebugBreakpointHitDelegate != null && ((Delegate)helper.m_DebugBreakpointHitDelegate).Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
									if (count <= 1)
									{
										Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Casts eagerly, so a wrong container type fails here rather than on the first add.
		/// </summary>
		public _IDXStudioPlayerEvents_EventProvider(object pContainer)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
		}
		/// <summary>
		/// Suppresses finalization of this provider.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Sink object for the context menu event interface; it carries only the Advise cookie.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _IPlayerContextMenuEvents_SinkHelper : _IPlayerContextMenuEvents
	{
		public int m_dwCookie;
		internal _IPlayerContextMenuEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}
	}
	internal sealed partial class _IPlayerContextMenuEvents_EventProvider : _IPlayerContextMenuEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Same lookup as the other providers' Init, using this interface's id and starting an
		/// empty sink list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid iid = new Guid(new byte[]
			{
				118,
				222,
				216,
				120,
				227,
				84,
				50,
				78,
				166,
				176,
				106,
				5,
				158,
				34,
				137,
				108
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			this.m_ConnectionPoint = (IConnectionPoint)connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Throws InvalidCastException when pContainer is not a connection point container.
		/// </summary>
		public _IPlayerContextMenuEvents_EventProvider(object pContainer)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
		}
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// ComImport with this Guid makes new create the COM object through the runtime; the methods
	/// have no managed bodies, and each call goes to that object.
	/// </summary>
	[ComImport, Guid("6EBE33D3-A6CE-499D-8702-6F2D6B4531F0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class CompRegClass : IComponentRegistrar, CompReg
	{
		/// <summary>
		/// The DispId values are the dispatch ids used when the members are called late-bound.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Attach([MarshalAs(UnmanagedType.BStr), In] string bstrPath);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RegisterAll();
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void UnregisterAll();
		/// <summary>
		/// Returns two arrays through out parameters, typed as System.Array for the caller.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetComponents(out Array pbstrCLSIDs, out Array pbstrDescriptions);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RegisterComponent([MarshalAs(UnmanagedType.BStr), In] string bstrCLSID);
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void UnregisterComponent([MarshalAs(UnmanagedType.BStr), In] string bstrCLSID);
	}
}
