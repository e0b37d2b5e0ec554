namespace Torlalia
{
	/// <summary>
	/// vtable is an array, so copies of a VTypeSpec share it, and a default instance has it null.
	/// </summary>
	public struct VTypeSpec
	{
		public string vmodel;
		public char ctype;
		public char vclass;
		public bool r410A;		// True = distributed with R410A coolant (does NOT mean R410A!)
		public bool platform;	// Vkey decl is TRUE or FALSE
		public char btype;		// Vkey decl is N, T, or S
		public int[] vtable;	// Vkey decl is VA or VB or VC or VD or VE or VF or VH or VL or VM or VP or VS
		public bool visobsolete;		// True = obsolete valve

		public VTypeSpec(string vmodel, char ctype, char vclass, bool r410A,
			 bool platform, char btype,
			 int vtable00, int vtable01, int vtable02,
			 int vtable03, int vtable04, int vtable05,
			 int vtable06, int vtable07, int vtable08,
			 int vtable09, int vtable10, bool visobsolete)
		{
			this.vmodel = vmodel;
			this.ctype = ctype;
			this.vclass = vclass;
			this.r410A = r410A;
			this.platform = platform;
			this.btype = btype;
			// Always 11 entries, with index i taken from parameter vtableNN where NN is i, so
			// valid indices run from 0 to 10.
			vtable = new int[11];
			vtable[0] = vtable00;
			vtable[1] = vtable01;
			vtable[2] = vtable02;
			vtable[3] = vtable03;
			vtable[4] = vtable04;
			vtable[5] = vtable05;
			vtable[6] = vtable06;
			vtable[7] = vtable07;
			vtable[8] = vtable08;
			vtable[9] = vtable09;
			vtable[10] = vtable10;
			this.visobsolete = visobsolete;
		}
	}
}
