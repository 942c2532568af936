# Tcl's start-up script: Tcl_Init looks for it in tcl_library, which the config tool points at
# this controller folder. It hands over to the installed Tcl runtime's own init.tcl.
if {[info exists tclDefaultLibrary] && [file exists [file join $tclDefaultLibrary init.tcl]]} {
    set tcl_library $tclDefaultLibrary
    source [file join $tcl_library init.tcl]
}
