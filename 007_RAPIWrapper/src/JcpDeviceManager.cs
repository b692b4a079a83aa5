/*
 * Lets callers subscribe to device arrival and removal events and fires them with a JcpDevice.
 * Disposing releases the native manager through ReleaseNative.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RAPIWrapper
{
	public partial class JcpDeviceManager : IDisposable
	{
		private JcpDeviceManager.DevArrival DevArrivalEvent;

		private JcpDeviceManager.DevRemove DevRemoveEvent;

		private unsafe mgnJcpDevMgr* m_pJcpMgr;

		public event JcpDeviceManager.DevArrival OnDevArrival
		{
			// Synchronized takes a lock on this instance, so concurrent subscribe and unsubscribe
			// calls cannot lose each other's handlers while combining the delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.DevArrivalEvent = (JcpDeviceManager.DevArrival)Delegate.Combine(this.DevArrivalEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.DevArrivalEvent = (JcpDeviceManager.DevArrival)Delegate.Remove(this.DevArrivalEvent, value);
			}
		}

		[SpecialName]
		protected void raise_OnDevArrival(JcpDevice dev)
		{
			// Copying the field to a local first keeps the null check and the call on one
			// delegate, even if a handler is removed on another thread in between.
			JcpDeviceManager.DevArrival devArrivalEvent = this.DevArrivalEvent;
			if (devArrivalEvent != null)
			{
				devArrivalEvent(dev);
			}
		}

		/// <summary>
		/// Public twin of raise_OnDevArrival that lets code outside the class fire the event. With
		/// no subscribers it does nothing.
		/// </summary>
		public void RaiseDevArrival(JcpDevice dev)
		{
			JcpDeviceManager.DevArrival devArrivalEvent = this.DevArrivalEvent;
			if (devArrivalEvent != null)
			{
				devArrivalEvent(dev);
			}
		}

		public event JcpDeviceManager.DevRemove OnDevRemove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.DevRemoveEvent = (JcpDeviceManager.DevRemove)Delegate.Combine(this.DevRemoveEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.DevRemoveEvent = (JcpDeviceManager.DevRemove)Delegate.Remove(this.DevRemoveEvent, value);
			}
		}

		[SpecialName]
		protected void raise_OnDevRemove(JcpDevice dev)
		{
			JcpDeviceManager.DevRemove devRemoveEvent = this.DevRemoveEvent;
			if (devRemoveEvent != null)
			{
				devRemoveEvent(dev);
			}
		}

		public void RaiseDevRemove(JcpDevice dev)
		{
			JcpDeviceManager.DevRemove devRemoveEvent = this.DevRemoveEvent;
			if (devRemoveEvent != null)
			{
				devRemoveEvent(dev);
			}
		}

		/// <summary>
		/// ReleaseNative runs whether t is true or false.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			if (t)
			{
				this.ReleaseNative();
				return;
			}
			this.ReleaseNative();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public delegate void DevArrival(JcpDevice dev);

		public delegate void DevRemove(JcpDevice dev);
	}
}
