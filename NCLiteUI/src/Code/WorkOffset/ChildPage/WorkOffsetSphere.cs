/*
 * Drives the sphere page for setting a work offset by moving values between the string fields of a
 * SetWOSphereViewModel and a CommandSet3AxesSphereWorkOffset. Setup methods fill the view model
 * with defaults: global pre-hit and search distances, five points and angle levels of 0 and 90.
 * Update methods parse those strings back onto the command. After a measurement, the command's
 * measured centre and diameter are written back for display. Every method casts the shared view
 * model with "as", so it must be a SetWOSphereViewModel or the next member access throws.
 */
using System;

using NCLiteCore.Commands;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using GlobalResource;
using UserControlLibrary;
using UserControlLibrary.ViewModel;
using Utility.NC.Metrology;
using UserControlLibrary.Extensions;
using Utilities;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
  public class WorkOffsetSphere : WorkOffsetChildPageBase
  {
    public WorkOffsetSphere()
    {
      m_cmdType = CommandType.SetWorkOffset3AxesSphere;
    }

    public override WOParameterViewModel GetParameterObject() => (_WOBaseViewModel as SetWOSphereViewModel).WOParamViewModel;

    protected override void updateDoneInfo()
    {
      GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;
      WOParameterViewModel wo = (_WOBaseViewModel as SetWOSphereViewModel).WOParamViewModel;
      // Indices 0, 1 and 2 of ActualMeasurePoint are taken as X, Y and Z, so the command must hold
      // at least three values.
      wo.MeasuredX = m_command.ActualMeasurePoint[0].FormatStringValue();
      wo.MeasuredY = m_command.ActualMeasurePoint[1].FormatStringValue();
      wo.MeasuredZ = m_command.ActualMeasurePoint[2].FormatStringValue();

      wo.MeasuredDM = m_command.ActualDiameter.FormatStringValue();
    }
    protected override void InitDistances()
    {
      SetWOSphereViewModel swoVM = _WOBaseViewModel as SetWOSphereViewModel;
      // The value is rendered with four decimals, so 2 becomes "2.0000".
      swoVM.PrehitDistance = _globalManager.PreHit.FormatValue().ToString("f4");
      swoVM.SearchDistance = _globalManager.SearchDistance.FormatValue().ToString("f4");
    }
    protected override void UpdateWorkOffset()
    {
      string selWO = _WOBaseViewModel.SelectedWO;
      WOParameterViewModel woParam = (_WOBaseViewModel as SetWOSphereViewModel).WOParamViewModel;
      // The offset written to the selected work offset is Global.pointSub applied to the measured
      // and target points, each parsed back from its string.
      m_command.UpdateWorkOffset(selWO, Global.pointSub(new double[] {woParam.MeasuredX.FormatValue(), woParam.MeasuredY.FormatValue(), woParam.MeasuredZ.FormatValue() },
                                                        new double[] {woParam.TargetX.FormatValue(), woParam.TargetY.FormatValue(), woParam.TargetZ.FormatValue() }));
    }
    protected override void UpdateDistances()
    {
      (m_command as CommandSet3AxesSphereWorkOffset).PrehitDistance = (_WOBaseViewModel as SetWOSphereViewModel).PrehitDistance.FormatValue();
      (m_command as CommandSet3AxesSphereWorkOffset).SearchDistance = (_WOBaseViewModel as SetWOSphereViewModel).SearchDistance.FormatValue();
    }

    protected override void InitMeasuringProperties()
    {
      SetWOSphereViewModel swoVM = _WOBaseViewModel as SetWOSphereViewModel;
      // Default is five points between the 0 and 90 levels.
      swoVM.NumPoints = "5";
      swoVM.LowAngle = "0";
      swoVM.UpperAngle = "90";
      InitGraphicHelp(m_command.Type, m_Face);
    }

    protected override void UpdateProperties()
    {
      CommandSet3AxesSphereWorkOffset command = m_command as CommandSet3AxesSphereWorkOffset;
      SetWOSphereViewModel swoVM = _WOBaseViewModel as SetWOSphereViewModel;
      command.PointsToMeasure = swoVM.NumPoints.ToInteger();
      // Levels are kept in low-then-upper order and are converted as angles, not lengths, so "0"
      // and "90" become a two-element array.
      command.Levels = new double[] { swoVM.LowAngle.FormatValue(ConvertType.Angle), swoVM.UpperAngle.FormatValue(ConvertType.Angle) };
    }

    /// <summary>
    /// The body is empty, so the probe vector is ignored on this page.
    /// </summary>
    protected override void ShowValidAxesOnly(double[] probeVector)
    {
    }
  }
}
