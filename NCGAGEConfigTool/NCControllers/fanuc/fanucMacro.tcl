# Macro rule script of "Generate macro program" (controllers with Fanuc-style # macros): writes
# the monitor program to $FILENAME from the variables the config tool sets before running it.
#
# Main program O<MACROBASE> is the monitor: NC Gage starts it (LoadMonitor), then drives it through
# the variables window from VARIABLEBASE (VB) and reads the settings from SETTINGSBASE (SB):
#   VB+0  command: the PC writes one of the numbers below, the monitor runs it and writes 0 back
#         (the monitor starts from 0: InitMonitor); 99 ends the monitor
#   VB+1  pocket of the probe to load (WriteCurrentPocketToMonitor; 9998 only enables the probe)
#   VB+2  spindle angle of the orient command
#   VB+3  command status (the Probe tab macros write their error there; -1: unknown command)
#   VB+10 to VB+15  targets of the X, Y, Z, A, B, C axes (each axis its own slot)
#   VB+20, +30, +40, +50 (+ axis slot)  skip, work, machine and block-end positions of a probing move
#   SB+25 active spindle (WriteActiveSpindleToMonitor), read by the spindle macros
# Commands: 1 move, 2 probing move, 3 rotary move, 4 load probe, 5 enable probe, 6 disable probe,
# 7 move test, 8 spindle orient, 9 coordinate rotation, 10 start program, 11 end program.
# Subprograms O<MACROBASE+1>... hold the macros of the Probe tab, the spindle and coordinate
# rotation macros and the rotary lock/unlock macros, each with one end code.
# The controller's syntax is in ::syntax; the other scripts source these rules with ::rules_only
# set and change it where their controller differs.

array set ::syntax {
    var      {#%d}
    call     G65P
    subend   M99
    mainend  M30
    label    N%d
    goto     GOTO%d
    if       {IF[%s]GOTO%d}
    wait     G04X0.1
    move     {G90G01%s F%s}
    probe    {G90G31%s F%s}
    target   {%s%s}
    loadarg  { T#%d}
    results  {HIT 20 POS 30 MAC 40 BEPOS 50}
    sysvar   {#%s}
    head     fanuc_head
    percent  1
}

# A variable the tool may leave unset reads as its default.
proc v {name {default ""}} {
    upvar #0 $name value
    if {[info exists value]} { return $value }
    return $default
}
proc var {n} { return [format $::syntax(var) $n] }

# Comments take no blanks: they become '*', as in the tool's own section markers.
proc comment {text} { return "([string map {" " "*"} $text])" }

# The axes the monitor drives: X, Y, Z always, A, B, C where the tool found them (OFF<axis> >= 0).
proc axes {} {
    set list {X Y Z}
    foreach axis {A B C} {
        if {[v OFF$axis -1] >= 0} { lappend list $axis }
    }
    return $list
}
proc slot {axis} { return [lsearch {X Y Z A B C} $axis] }

# The subprograms: the tool's name (as its macros call it), the monitor command, the title and
# the number from MACROBASE.
set ::subs {
    ENABLEPROBE 5 "ENABLE PROBE" 1
    DISABLEPROBE 6 "DISABLE PROBE" 2
    LOADPROBE 4 "LOAD PROBE" 3
    MOVETEST 7 "MOVE TEST" 4
    STARTPROGRAM 10 "START PROGRAM" 5
    ENDPROGRAM 11 "END PROGRAM" 6
    SPINDLE 8 "SPINDLE" 7
    COORDROTATION 9 "COORDINATE ROTATION" 8
}
proc subnumber {offset} { return [expr {[v MACROBASE 7000] + $offset}] }

# The tool's own names in the macro texts become the controller's: the subprogram calls, the
# system variables of each axis (#TOOLZ, #BEPOSZ, ...) and the spindle angle.
proc resolve {body} {
    set map {}
    foreach {name command title offset} $::subs {
        lappend map "$::syntax(call)SUB$name" "$::syntax(call)[subnumber $offset]"
    }
    foreach axis {X Y Z A B C} {
        foreach kind {TOOL BEPOS HIT POS MAC} {
            if {[v $kind$axis] ne ""} { lappend map "#$kind$axis" [format $::syntax(sysvar) [v $kind$axis]] }
        }
    }
    lappend map "<angle>" [var [expr {[v VARIABLEBASE 100] + 2}]]
    return [string map $map $body]
}

# One subprogram: its number, title and body, with the lines the body needs first and one end
# code; an empty body gives no subprogram.
proc subprogram {number title body} {
    if {[string trim $body] eq ""} { return "" }
    set end $::syntax(subend)
    set body [string trimright $body]
    while {[lindex [split $body "\n"] end] eq $end} {
        set body [string trimright [string range $body 0 end-[string length $end]]]
    }
    set text "O$number [comment $title]\n"
    set head [$::syntax(head) $body]
    if {$head ne ""} { append text $head "\n" }
    if {$body ne ""} { append text $body "\n" }
    return "$text$end\n"
}
# The Fanuc-style macros of the tool read the settings base from #31 and the variables base from #5.
proc fanuc_head {body} {
    set head {}
    if {[string first "#31" $body] >= 0} { lappend head "#31=[v SETTINGSBASE 600]" }
    if {[string first "#\[#5+" $body] >= 0} { lappend head "#5=[v VARIABLEBASE 100]" }
    return [join $head "\n"]
}

# The subprograms' text; ::made gets the monitor commands with their subprogram numbers.
proc subprograms {} {
    set ::made {}
    set text ""
    set spindle ""
    foreach name {UNCLAMPSPINDLE SPINDLEORIENT CLAMPSPINDLE} {
        if {[string trim [v $name]] ne ""} { append spindle [string trimright [v $name]] "\n" }
    }
    set bodies [list ENABLEPROBE [v EnableProbeMacro] DISABLEPROBE [v DisableProbeMacro] \
        LOADPROBE [v LoadProbeMacro] MOVETEST [v MoveTestMacro] STARTPROGRAM [v StartProgramMacro] \
        ENDPROGRAM [v EndProgramMacro] SPINDLE $spindle \
        COORDROTATION [expr {[v HASCoordRotation 0] == 1 ? [v CoordRotationMacro] : ""}]]
    foreach {name command title offset} $::subs {
        if {$name eq "COORDROTATION"} { set title [expr {[v HASG68 0] == 1 ? "G68" : "G68.2"}] }
        set sub [subprogram [subnumber $offset] $title [resolve [dict get $bodies $name]]]
        if {$sub ne ""} {
            append text $sub
            lappend ::made $command [subnumber $offset]
        }
    }
    # Unlock and lock of each rotary axis (SC: the sub spindle's C axis).
    set number [subnumber 10]
    foreach axis {A B C SC} {
        append text [subprogram $number "UNLOCK $axis" [v UNLOCK$axis]]
        append text [subprogram [expr {$number + 1}] "LOCK $axis" [v LOCK$axis]]
        incr number 2
    }
    return $text
}
proc lockcall {axis lock} {
    if {[string trim [v [expr {$lock ? "LOCK" : "UNLOCK"}]$axis]] eq ""} { return "" }
    return "$::syntax(call)[subnumber [expr {10 + 2 * [lsearch {A B C} $axis] + $lock}]]\n"
}

# A position the probing move records: the axis's own system variable, as the tool gives it.
proc result_value {kind axis} { return [format $::syntax(sysvar) [v $kind$axis]] }

# The monitor program O<MACROBASE>: waits for a command, runs it, clears it.
proc monitor_program {subtext} {
    set vb [v VARIABLEBASE 100]
    set cmd [var $vb]
    set text "O[v MACROBASE 7000] [comment "NC GAGE MONITOR [v MACHINENAME]"]\n"
    append text "([v RES_STR_GEN_ON][v Time])\n"
    append text [comment "CONTROLLER [v CTRLNAME] MACHINE [v MACHINEID 1]"] "\n"
    append text [comment "TOOL OFFSET [v ToolOffsetType] DECIMALS [v DecimalPlaces 4]"] "\n"
    append text [expr {[v SELINCH 0] == 1 ? "G20" : "G21"}] "\n"
    append text "$cmd=0\n"
    append text [format $::syntax(label) 1] "\n"
    append text [format $::syntax(if) "$cmd NE 0" 2] "\n"
    append text $::syntax(wait) "\n" [format $::syntax(goto) 1] "\n"
    append text [format $::syntax(label) 2] "\n"
    append text [format $::syntax(if) "$cmd EQ 99" 9999] "\n"

    set linear ""
    set rotary ""
    set record ""
    set unlock ""
    set lock ""
    foreach axis [axes] {
        set target [format $::syntax(target) $axis [var [expr {$vb + 10 + [slot $axis]}]]]
        if {$axis in {X Y Z}} {
            append linear " $target"
        } else {
            append rotary " $target"
            append unlock [lockcall $axis 0]
            append lock [lockcall $axis 1]
        }
        foreach {kind offset} $::syntax(results) {
            append record "[var [expr {$vb + $offset + [slot $axis]}]]=[result_value $kind $axis]\n"
        }
    }
    set blocks [list 1 "[format $::syntax(move) $linear [v TRAVERSESPEED]]\n" \
                     2 "[format $::syntax(probe) $linear [v PROBINGSPEED]]\n$record"]
    if {$rotary ne ""} {
        lappend blocks 3 "$unlock[format $::syntax(move) $rotary [v ROTARYSPEED]]\n$lock"
    }
    foreach {command number} $::made {
        set args [expr {$command == 4 ? [format $::syntax(loadarg) [expr {$vb + 1}]] : ""}]
        lappend blocks $command "$::syntax(call)$number$args\n"
    }
    foreach {command block} $blocks {
        append text [format $::syntax(if) "$cmd EQ $command" [expr {100 * $command}]] "\n"
    }
    append text "[var [expr {$vb + 3}]]=-1[comment "UNKNOWN COMMAND"]\n"
    append text [format $::syntax(goto) 9000] "\n"
    foreach {command block} $blocks {
        append text [format $::syntax(label) [expr {100 * $command}]] "\n" $block
        append text [format $::syntax(goto) 9000] "\n"
    }
    append text [format $::syntax(label) 9000] "\n$cmd=0\n" [format $::syntax(goto) 1] "\n"
    append text [format $::syntax(label) 9999] "\n$cmd=0\n" $::syntax(mainend) "\n"
    return "$text$subtext"
}

# The program file: the monitor, then its subprograms.
proc write_monitor {} {
    set subtext [subprograms]
    set out [open [v FILENAME] w]
    if {$::syntax(percent)} { puts $out "%" }
    puts -nonewline $out [monitor_program $subtext]
    if {$::syntax(percent)} { puts $out "%" }
    close $out
}

if {![info exists ::rules_only]} {
    write_monitor
}
