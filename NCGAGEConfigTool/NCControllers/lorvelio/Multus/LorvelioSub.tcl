# The rules of ../LorvelioSub.tcl.
source [file join [file dirname [info script]] .. LorvelioSub.tcl]
