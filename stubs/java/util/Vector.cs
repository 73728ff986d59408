// Stand-in for the Visual J# runtime's java.util.Vector: the members that module77 calls.
using System;
using System.Collections;

namespace java.util
{
	public class Vector
	{
		private ArrayList elements = new ArrayList();

		public virtual void addElement(Object obj)
		{
			elements.Add(obj);
		}

		public virtual Object elementAt(int index)
		{
			return elements[index];
		}

		public virtual int size()
		{
			return elements.Count;
		}

		public virtual void removeAllElements()
		{
			elements.Clear();
		}
	}
}
