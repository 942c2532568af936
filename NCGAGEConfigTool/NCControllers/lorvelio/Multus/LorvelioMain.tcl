# The rules of ../LorvelioMain.tcl.
source [file join [file dirname [info script]] .. LorvelioMain.tcl]
