# Spindle program of the lorvelio controllers with a sub spindle (NCGSub.min): the sub spindle is
# made the active one (settings base + 25: 1 sub), then the monitor program O<MACROBASE> runs.
set out [open $FILENAME w]
puts $out "ONCGSUB (NC*GAGE*SUB*SPINDLE*$Time)"
puts $out "VC\[[expr {$SETTINGSBASE + 25}]\]=1 (SUB*SPINDLE)"
puts $out "CALL O$MACROBASE"
puts $out "M02"
close $out
