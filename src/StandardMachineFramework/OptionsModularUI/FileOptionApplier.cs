/*
 * Applies the file path of a FileOption to a target through an ApplyDelegate. The delegate runs
 * once when the applier is built and again each time the option raises UseFileChanged. Static
 * factories build delegates for a PictureBox image property, a control's background image, or a
 * PlaySound location. FileOptionApplierList disposes a group of appliers together.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal class FileOptionApplier: IDisposable
	{
		private FileOption _m_oFileOption;
		private bool disposedValue;

		/// <summary>
		/// Moves the UseFileChanged handler from the old option to the new one, so only the current
		/// option triggers OnApply.
		/// </summary>
		private FileOption m_oFileOption {
			get {
				return _m_oFileOption;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				FileOption.UseFileChangedEventHandler obj = this.m_oFileOption_UseFileChanged;
				if (_m_oFileOption != null) {
					_m_oFileOption.UseFileChanged -= obj;
				}
				_m_oFileOption = value;
				if (_m_oFileOption != null) {
					_m_oFileOption.UseFileChanged += obj;
				}
			}
		}
		public FileOptionApplier() {
			m_oFileOption = null;
			m_oApplyCallback = null;

			NewInternal(null, null);
		}

		public FileOptionApplier(FileOption TheFileOption) {
			m_oFileOption = null;
			m_oApplyCallback = null;

			NewInternal(TheFileOption, null);
		}

		public FileOptionApplier(FileOptionApplier.ApplyDelegate TheApplyCallback) {
			m_oFileOption = null;
			m_oApplyCallback = null;

			NewInternal(null, TheApplyCallback);
		}

		public FileOptionApplier(FileOption TheFileOption, FileOptionApplier.ApplyDelegate TheApplyCallback) {
			m_oFileOption = null;
			m_oApplyCallback = null;

			NewInternal(TheFileOption, TheApplyCallback);
		}

		/// <summary>
		/// The option is set before the callback, so the first OnApply already sees both. That call
		/// applies the current path, or "" when there is no option.
		/// </summary>
		private void NewInternal(FileOption TheFileOption, FileOptionApplier.ApplyDelegate TheApplyCallback) {
			this.FileOption = TheFileOption;
			this.ApplyCallback = TheApplyCallback;

			OnApply();
		}

		public FileOptionApplier(FileOption TheFileOption, System.Windows.Forms.PictureBox ThePictureBox, PictureBoxPropertyEnum ThePictureBoxProperty) {
			m_oFileOption = null;
			m_oApplyCallback = null;

			NewInternal(TheFileOption, CreateApplyCallbackForPictureBox(ThePictureBox, ThePictureBoxProperty));
		}

		/// <summary>
		/// An empty path, or a file that Bitmap cannot load, yields a null image. Assigning that
		/// null clears the chosen property. ImageLocation receives the raw path string with no
		/// loading here.
		/// </summary>
		public static ApplyDelegate CreateApplyCallbackForPictureBox(System.Windows.Forms.PictureBox ThePictureBox, PictureBoxPropertyEnum ThePictureBoxProperty) {
			return delegate(FileOptionApplier sender, string TheUseFilePath) {
				Bitmap TheImage = null;
				switch (ThePictureBoxProperty) {
					case PictureBoxPropertyEnum.BackgroundImage:
					case PictureBoxPropertyEnum.Image:
					case PictureBoxPropertyEnum.InitialImage:
					case PictureBoxPropertyEnum.ErrorImage:
						// Get the image
						if (!string.Equals(TheUseFilePath, "")) {
							try {
								TheImage = new Bitmap(TheUseFilePath);
							}
							catch (Exception) {
								// Move on
							}
						}

						// Set it
						switch (ThePictureBoxProperty) {
							case PictureBoxPropertyEnum.BackgroundImage:
								ThePictureBox.BackgroundImage = TheImage;
								break;
							case PictureBoxPropertyEnum.Image:
								ThePictureBox.Image = TheImage;
								break;
							case PictureBoxPropertyEnum.ImageLocation:
								// Already taken care of
								break;
							case PictureBoxPropertyEnum.InitialImage:
								ThePictureBox.InitialImage = TheImage;
								break;
							case PictureBoxPropertyEnum.ErrorImage:
								ThePictureBox.ErrorImage = TheImage;
								break;
						}
						break;
					case PictureBoxPropertyEnum.ImageLocation:
						ThePictureBox.ImageLocation = TheUseFilePath;
						break;
				}
			};
		}

		public FileOptionApplier(FileOption TheFileOption, Control TheControl, ControlPropertyEnum TheControlProperty) {
			m_oFileOption = null;
			m_oApplyCallback = null;

			NewInternal(TheFileOption, CreateApplyCallbackForControl(TheControl, TheControlProperty));
		}

		/// <summary>
		/// Works the same way as the PictureBox version. BackgroundImage is the only property
		/// handled, and an empty or unloadable path clears it.
		/// </summary>
		public static ApplyDelegate CreateApplyCallbackForControl(Control TheControl, ControlPropertyEnum TheControlProperty) {
			return delegate(FileOptionApplier sender, string TheUseFilePath) {
				Bitmap TheImage = null;
				switch (TheControlProperty) {
					case ControlPropertyEnum.BackgroundImage:
						// Get the image
						if (!string.Equals(TheUseFilePath, "")) {
							try {
								TheImage = new Bitmap(TheUseFilePath);
							}
							catch (Exception) {
								// Move on
							}
						}

						// Set it
						switch (TheControlProperty) {
							case ControlPropertyEnum.BackgroundImage:
								TheControl.BackgroundImage = TheImage;
								break;
						}
						break;
				}
			};
		}

		public FileOptionApplier(FileOption TheFileOption, GALRARIX.Common.PlaySound ThePlaySound) {
			m_oFileOption = null;
			m_oApplyCallback = null;

			NewInternal(TheFileOption, CreateApplyCallbackForPlaySound(ThePlaySound));
		}

		/// <summary>
		/// The path is passed unchanged, including "" when no option is set.
		/// </summary>
		public static ApplyDelegate CreateApplyCallbackForPlaySound(GALRARIX.Common.PlaySound ThePlaySound) {
			return delegate(FileOptionApplier sender, string TheUseFilePath) {
				ThePlaySound.SoundLocation = TheUseFilePath;
			};
		}

		FileOptionApplier.ApplyDelegate m_oApplyCallback;

		/// <summary>
		/// Assigning a new option does not apply it at once. The callback runs only when the new
		/// option next raises UseFileChanged.
		/// </summary>
		public FileOption FileOption {
			get {
				return m_oFileOption;
			}
			set {
				m_oFileOption = value;
			}
		}

		/// <summary>
		/// Replacing the callback also does not run it at once.
		/// </summary>
		public FileOptionApplier.ApplyDelegate ApplyCallback {
			get {
				return m_oApplyCallback;
			}
			set {
				m_oApplyCallback = value;
			}
		}

		/// <summary>
		/// With no option the callback still runs, with "". With no callback nothing happens.
		/// </summary>
		private void OnApply() {
			string TheUseFilePath = "";
			if (m_oFileOption != null) {
				TheUseFilePath = m_oFileOption.UseFilePath;
			}

			if (m_oApplyCallback != null) {
				m_oApplyCallback.Invoke(this, TheUseFilePath);
			}
		}

		private void m_oFileOption_UseFileChanged(FileOption sender) {
			OnApply();
		}

		#region IDisposable Support
		/// <summary>
		/// Clearing FileOption through its property unhooks the UseFileChanged handler. The cleanup
		/// runs only on the first call.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (!disposedValue) {
				if (disposing) {
					this.FileOption = null;
					this.ApplyCallback = null;
				}
			}
			this.disposedValue = true;
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		public delegate void ApplyDelegate(FileOptionApplier sender, string TheUseFilePath);

		public enum PictureBoxPropertyEnum
		{
			BackgroundImage, 
			Image, 
			ImageLocation, 
			InitialImage, 
			ErrorImage
		}

		public enum ControlPropertyEnum
		{
			BackgroundImage
		}
	}

	/// <summary>
	/// Disposing the list disposes every applier in it, but leaves them in the list.
	/// </summary>
	internal class FileOptionApplierList: List<FileOptionApplier>, IDisposable
	{
		private bool disposedValue;

		#region IDisposable Support
		protected virtual void Dispose(bool disposing) {
			if (!disposedValue) {
				if (disposing) {
					foreach (FileOptionApplier TheApplier in this) {
						TheApplier.Dispose();
					}
				}
			}
			this.disposedValue = true;
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
