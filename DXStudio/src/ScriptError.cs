namespace DXStudio
{
	public sealed class ScriptError
	{
		public readonly int Index;
		public readonly string Description;

		/// <summary>
		/// error constructor.
		/// </summary>
		/// <param name="index">location of error in string.</param>
		/// <param name="desc">description of error.</param>
		public ScriptError(int index, string desc)
		{
			Index = index;
			Description = desc;
		}

		/// <summary>
		/// Only the description is shown, so the index is lost when the error is printed.
		/// </summary>
		public override string ToString()
		{
			return Description;
		}
	}
}
