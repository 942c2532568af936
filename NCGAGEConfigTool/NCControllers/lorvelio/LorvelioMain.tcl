# Spindle program of the lorvelio controllers (NCGMain.min, and the monitor file): the main spindle
# is made the active one (settings base + 25, as the spindle macros read it: 0 main), then the
# monitor program O<MACROBASE> of the subprogram file runs.
set out [open $FILENAME w]
puts $out "ONCGMAIN (NC*GAGE*MAIN*SPINDLE*$Time)"
puts $out "VC\[[expr {$SETTINGSBASE + 25}]\]=0 (MAIN*SPINDLE)"
puts $out "CALL O$MACROBASE"
puts $out "M02"
close $out
