# Macro rule script of "Generate macro program" for lorvelio controllers: the monitor program of
# ../fanuc/fanucMacro.tcl (same commands and variables window) in the controller's own form:
# VC[] common variables, named local variables, CALL O<number>, subprograms ending in RTS, X=
# for axis words from variables and the skip position VSKP<axis> of each axis. The macros of the
# Probe tab read the settings base from PADR, the variables base from IADR and the inch factor
# from FACT. In a subprogram file (.SSB, called from NCGMain.min) the monitor ends in RTS too.
set ::rules_only 1
source [file join [file dirname [info script]] .. fanuc fanucMacro.tcl]
unset ::rules_only
array set ::syntax {
    var      {VC[%d]}
    call     {CALL O}
    subend   RTS
    mainend  M02
    goto     {GOTO N%d}
    if       {IF[%s]GOTO N%d}
    wait     G04F0.1
    target   {%s=%s}
    loadarg  { LTN=VC[%d]}
    results  {VSKP 20}
    head     lorvelio_head
    percent  0
}
if {[string equal -nocase [file extension [v FILENAME]] .SSB]} { set ::syntax(mainend) RTS }
proc result_value {kind axis} { return "$kind$axis" }
proc lorvelio_head {body} {
    set head {}
    if {[string first PADR $body] >= 0} { lappend head "PADR=[v SETTINGSBASE 150]" }
    if {[string first IADR $body] >= 0} { lappend head "IADR=[v VARIABLEBASE 100]" }
    if {[string first FACT $body] >= 0} { lappend head "FACT=[expr {[v SELINCH 0] == 1 ? 0.03937 : 1}]" }
    return [join $head "\n"]
}

set subtext [subprograms]
if {[v SafeWristRotionMacro] ne ""} {
    append subtext [subprogram [subnumber 20] "SAFE WRIST ROTATION" [v SafeWristRotionMacro]]
}
set out [open [v FILENAME] w]
puts -nonewline $out [monitor_program $subtext]
close $out
