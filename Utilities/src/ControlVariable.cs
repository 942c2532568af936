using Garrolor.Software.NCGage.HelperLib;
namespace Utilities
{   
    /// <summary>
    /// This is a pair of values. Used to control the program variables and values
    /// Example <Variable=1000> <Value=0.023> This is for the program variable #1000 &gt; 0.000
    /// </summary>
    public class ControlVariable
	{
		private string _VariableName;
		private string _VariableValue;
		public string VariableName
		{
			get { return _VariableName; }
			set { _VariableName = value; }
		}
		/// <summary>
		/// Returns 0 when the name does not parse, so a name that is not a number looks the same as
		/// variable 0.
		/// </summary>
		public int Variable
		{
			get { int temp; int.TryParse(_VariableName, out temp); return temp; }
			set { _VariableName = value.ToString(); }
		}
		public string VariableValue
		{			
			get { return _VariableValue; }
			set { _VariableValue = value; }
		}
		public double Value
		{
			// Parses with the current culture, as ToString does in the setter, so a value written
			// under one culture may read back as 0 under another.
			get { double temp; double.TryParse(_VariableValue, out temp); return temp; }
			set { _VariableValue = value.ToString(); }
		}
		public ControlVariable(string name, string value)
		{
			_VariableName = name;
			_VariableValue = value;
		}
		public ControlVariable(int name, double value)
		{
			_VariableName = name.ToString();
			_VariableValue = value.ToString();
		}
	}
}
