# Macro rule script of "Generate macro program" for this group of lorvelio machines: the rules of
# ../lorvelioMacro.tcl.
source [file join [file dirname [info script]] .. lorvelioMacro.tcl]
