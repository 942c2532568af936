/*
 * Contract for a tool information control. It has get and set pairs for the tool pocket, table
 * type, target offset type, entry index, turret, diameter mode, sign mode, variable use and
 * variable value. Bool validators check the tool number, whether it is attached to a probe, and
 * the variable value. The remaining methods initialise the control, clear feature information and
 * read the tool number from a variable.
 */
using Utilities;

namespace NCLiteUI.Forms.Utility
{
  public interface IToolInformationInterface
  {
    void initControl();
    void SetValueDifference(double val);
    void SetToolPocket(int num);
    int GetToolPocket();
    bool ValidateToolNumberValue();
    bool ValidateIsToolNumberAttachedToProbe();
    void ClearFeatureInfo();
    void SelectDiameterMode();
    bool IsDiameterModeOn();
    void SetDiameterMode(bool bOn);
    void SetTableType(eToolTableType type);
    eToolTableType GetTableType();
    void SetTargetOffsetType(ToolOffsetType type);
    ToolOffsetType GetTargetOffsetType();
    void SetToolEntryIndex(int index);
    int GetToolEntryIndex();
    void SetTargetTurret(int index);
    int GetTargetTurret();
    void SelectSignMode();
    bool IsSignPlus();
    void SetSignMode(bool bOn);
    bool IsUseVariable();
    void SetUseVariable(bool bOn);
    string GetVariableValue();
    void SetVariableValue(string value);
    bool ValidateVariableValue();
    void ReadToolNumberFromVariable();
  }
}
