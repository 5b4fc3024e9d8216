using System;
using PdfSharp.Drawing.BarCodes;

namespace IxsaVio.TargetMill.TargetShapes
{
    // This class is to specify one of the barcodes supported by PdfSharp.
    // The member CodeType is one of the enum values.
    
	class BarCodeType : IEquatable<BarCodeType>
    {
        // The barcode type's name and related PdfSharp enum value.
		private string name;
		private CodeType codeType;

		public string GetName()
		{
			return name;
		}

		private void SetName(string value)
		{
			name = value;
		}

		public CodeType GetCodeKind()
		{
			return codeType;
		}

		private void SetCodeKind(CodeType value)
		{
			codeType = value;
		}

		public BarCodeType (string n, CodeType c)
		{
			SetName(n);
			SetCodeKind(c);
		}

		public override string ToString ()
		{
			return GetName();
		}
        
        #region IEquatable<BarCodeType> Members

		public static bool operator == (BarCodeType lhs, BarCodeType rhs)
		{
			// A null left side is equal only to a null right side; otherwise Equals decides.
			if (object.ReferenceEquals(lhs, null))
				return object.ReferenceEquals(rhs, null);
			return lhs.Equals(rhs);
		}

		public static bool operator != (BarCodeType lhs, BarCodeType rhs)
		{
			return !(lhs == rhs);
		}
        
		public bool Equals(BarCodeType other)
		{
			// Identity is the PdfSharp code kind alone, so the name plays no part in equality.
			return other is BarCodeType && this.codeType == other.codeType;
		}

		public override bool Equals (object obj)
		{
			// The operator then routes to Equals(BarCodeType).
			return obj is BarCodeType && (obj as BarCodeType) == this;
		}

		public override int GetHashCode ()
		{
			// Hashes the code kind only, to match Equals, so equal types give equal hashes.
			return codeType.GetHashCode();
		}

        #endregion
    }
}
