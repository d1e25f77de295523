/*
 * Holds one point as an ID, north, east and height DistanceValue objects, and a descriptor string.
 * The fields start as empty strings and new DistanceValue objects. The constructor and every
 * setter reject null with ArgumentNullException, so no field can be set to null. Clone builds a
 * new PointData, reuses the strings and takes each distance through DistanceValue's own Clone, so
 * the copy does not hold the same distance references.
 */
using System;

namespace ConstructionDataManager
{
	public class PointData
	{
		private string pointID = string.Empty;
		private DistanceValue north = new DistanceValue();
		private DistanceValue east = new DistanceValue();
		private DistanceValue height = new DistanceValue();
		private string descriptor = string.Empty;

		/// <summary>
		/// Default constructor
		/// </summary>
		public PointData()
		{
		}

		/// <summary>
		/// Arguments are checked in the order ID, north, east, height, descriptor; the first null
		/// throws before any field is assigned.
		/// </summary>
		public PointData( string pointID, DistanceValue north, DistanceValue east, DistanceValue height, string descriptor )
		{
			if( pointID == null )
				throw new ArgumentNullException( "PointID", "PointID must not be null" );
			if( north == null )
				throw new ArgumentNullException( "North", "North must not be null" );
			if( east == null )
				throw new ArgumentNullException( "East", "East must not be null" );
			if( height == null )
				throw new ArgumentNullException( "Height", "Height must not be null" );
			if( descriptor == null )
				throw new ArgumentNullException( "Descriptor", "Descriptor must not be null" );

			this.pointID = pointID;
			this.north = north;
			this.east = east;
			this.height = height;
			this.descriptor = descriptor;
		}

		public object Clone()
		{
			// The default constructor fills three new DistanceValue objects, which the lines below
			// replace.
			PointData pd = new PointData();

			// Sharing the strings is harmless because strings are immutable; only the
			// DistanceValue fields need their own copies.
			pd.pointID = this.pointID;
			pd.north = (DistanceValue)this.north.Clone();
			pd.east = (DistanceValue)this.east.Clone();
			pd.height = (DistanceValue)this.height.Clone();
			pd.descriptor = this.descriptor;

			return pd;
		}

		/// <summary>
		/// As in the constructor, the setters throw on null, which keeps the getters from ever
		/// returning null.
		/// </summary>
		public string PointID
		{
			get
			{
				return this.pointID;
			}
			set
			{
				if( value == null )
					throw new ArgumentNullException( "PointID", "PointID must not be null" );
				this.pointID = value;
			}
		}

		public DistanceValue North
		{
			get
			{
				return this.north;
			}
			set
			{
				if( value == null )
					throw new ArgumentNullException( "North", "North must not be null" );
				this.north = value;
			}
		}

		public DistanceValue East
		{
			get
			{
				return this.east;
			}
			set
			{
				if( value == null )
					throw new ArgumentNullException( "East", "East must not be null" );
				this.east = value;
			}
		}

		public DistanceValue Height
		{
			get
			{
				return this.height;
			}
			set
			{
				if( value == null )
					throw new ArgumentNullException( "Height", "Height must not be null" );
				this.height = value;
			}
		}

		public string Descriptor
		{
			get
			{
				return this.descriptor;
			}
			set
			{
				if( value == null )
					throw new ArgumentNullException( "Descriptor", "Descriptor must not be null" );
				this.descriptor = value;
			}
		}
	}
}
