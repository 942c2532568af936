# Macro rule script of "Generate macro program" for selvotro controllers: they take the Fanuc-style
# # macros, so the monitor program is written by the rules of ../fanuc/fanucMacro.tcl.
source [file join [file dirname [info script]] .. fanuc fanucMacro.tcl]
