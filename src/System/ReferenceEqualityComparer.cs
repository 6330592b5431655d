/*
 * Treats two objects as equal only when they are the same instance; null gets hash 0.
 */
using System;
using System.Collections.Generic;

namespace System
{	
    public class ReferenceEqualityComparer : EqualityComparer<Object> 
	{
	    public ReferenceEqualityComparer() 
	    {
	    }
	   
		public override bool Equals(Object x, Object y) 
		{
			return ReferenceEquals(x, y);
		}
		
		public override int GetHashCode(Object obj) 
		{
			if(obj == null)
				return 0;
			return obj.GetHashCode();
		}
	}
}
