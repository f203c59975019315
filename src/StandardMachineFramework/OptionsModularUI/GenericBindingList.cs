/*
 * A list of bindings whose Dispose disposes each binding in order and then empties the list.
 */
using System;
using System.Collections.Generic;

namespace GALRARIX.OptionsModularUI
{
	internal class GenericBindingList<BindingType> : List<BindingType>, IDisposable where BindingType : IDisposable
	{
		public void Dispose()
		{
			foreach (BindingType TheBinding in this)
			{
				TheBinding.Dispose();
			}
			Clear();
		}
	}
}
