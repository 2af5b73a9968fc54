#!/usr/bin/env python3
"""Stand-in for the alarm unit on the serial port (the device itself is not rebuilt).

Opens a pseudo-terminal, links its slave side as /dev/ttyUSB<n> (so that SerialPort.GetPortNames
lists it; this needs root), prints that path and answers the maintenance commands the way
MainForm reads the unit. It holds its settings for as long as it runs.

    python3 stubs/unit.py [parent|child]

Mono opens the pseudo-terminal only with the modem-line library beside the .exe loaded through
LD_PRELOAD (see README).
"""
import os
import pty
import signal
import sys
import tty

COMMON = [("group_id", "1234"), ("freq_ch", "24"), ("total_time_control", "360"), ("tx_power", "1"),
          ("band_width", "1"), ("factor", "1"), ("error_coding", "1"), ("optimize", "0"), ("ack_mode", "1"),
          ("ack_timeout", "3"), ("ack_retry_count", "3"), ("carrier_sense", "1"), ("cs_retry_count", "3"),
          ("cs_timeout", "2"), ("encription", "0"), ("ae_key", "0" * 32), ("max_send_size", "64"),
          ("routing", "0"), ("relay_node_addr1", "26"), ("relay_node_addr2", "0"), ("relay_node_addr3", "0"),
          ("rssi_threthold", "-80"), ("bc_hopping", "1"), ("rssi_out", "0"), ("debug_print", "0")]
PARENT = [("unit_mode", "0"), ("fw_version", "1.00"), ("my_id", "1"), ("buzer_enable", "1")] + \
         [(k % n, v) for n in range(1, 6) for k, v in (("target_use[%d]", "1" if n == 1 else "0"), ("target_id[%d]", str(10 + n)))] + \
         [("send_delay_time", "25"), ("retry_count", "3"), ("wait_reply_time", "10"), ("retry_auto_count", "2"),
          ("wait_reply_auto_time", "20"), ("di_func_type[0]", "0"), ("di_type[0]", "1"), ("di_func_type[1]", "0"),
          ("di_type[1]", "1"), ("do_func_type[0]", "1"), ("do_type[0]", "1"), ("do_func_type[1]", "0"),
          ("do_type[1]", "1"), ("common_flame_cut_gps", "0"), ("sos_prop_frame_gyro_cut", "0"),
          ("connect_check_cycle", "60"), ("discon_alert_LED_buzzer", "1"), ("discon_alert_int_time", "300"),
          ("low_battery_threshold", "22"), ("low_battery_check_cycle", "3600"), ("log_print", "0")] + COMMON
CHILD = [("unit_mode", "1"), ("fw_version", "1.00"), ("my_id", "11"), ("child_no", "1"), ("buzer_enable", "1"),
         ("target_use[1]", "1"), ("target_id[1]", "1"), ("sos_call_no_type", "0"), ("send_delay_time", "25"),
         ("retry_count", "3"), ("wait_reply_time", "10"), ("sos_cancel_time", "30"), ("retry_sos_count", "5"),
         ("retry_auto_count", "2"), ("wait_reply_auto_time", "20"), ("bc_rsp_delay_time", "100"),
         ("accel_alert_condition", "1")] + \
        [("accel_threshold[%s]" % a, "4") for a in "XYZ"] + [("accel_offset[%s]" % a, v) for a, v in zip("XYZ", ("0", "0", "-12"))] + \
        [("gyro_alert_condition", "0")] + [("gyro_threshold[%s]" % a, "2000") for a in "XYZ"] + \
        [("gyro_offset[%s]" % a, "0") for a in "XYZ"] + \
        [("accel_composition_threshold", "16"), ("angle_time", "5"), ("angle_threshold", "45"), ("fall_time", "13"),
         ("fall_accel_threshold", "125"), ("fall_end_time", "15"), ("fall_end_accel_threshold", "25"),
         ("slip_time", "35"), ("slip_accel_threshold", "150"), ("slip_end_time", "20"),
         ("slip_end_accel_threshold", "30"), ("moveless_time", "120"), ("moveless_accel_threshold", "5"),
         ("connect_check_valid(child triger)", "1"), ("common_flame_cut_gps", "0"), ("connect_check_cycle", "60"),
         ("connect_check_wait_cycle", "30"), ("low_battery_threshold", "22"), ("low_battery_check_cycle", "3600"),
         ("log_print", "0")] + COMMON
PROMPT = "> "


def link_port(slave):
    """Links the slave side as the first free /dev/ttyUSB<n>; without root the pty path is used."""
    for n in range(10):
        path = "/dev/ttyUSB%d" % n
        if os.path.islink(path) and not os.path.exists(path):
            os.unlink(path)  # left by a unit that was killed
        if not os.path.lexists(path):
            try:
                os.symlink(slave, path)
                return path
            except OSError:
                break
    return slave


def main():
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    table = CHILD if sys.argv[1:2] == ["child"] else PARENT
    settings = dict(table)
    master, slave_fd = pty.openpty()
    tty.setraw(slave_fd)  # kept open, so the master never reads EIO while the port is closed
    port = link_port(os.ttyname(slave_fd))
    print(port, flush=True)

    def send(text):
        os.write(master, text.replace("\n", "\r\n").encode())

    writing, pending = False, ""
    try:
        while True:
            for ch in os.read(master, 1024).decode(errors="replace"):
                if writing:
                    pending += ch
                    lines = pending.replace("\r", "\n").split("\n")
                    if lines[-1] != ".":
                        continue
                    lines = [l for l in lines[:-1] if l]
                    bad = [l for l in lines if l.split("=", 1)[0] not in settings or "=" not in l]
                    for l in lines:
                        print("set " + l, flush=True)
                        if not bad:
                            key, value = l.split("=", 1)
                            settings[key] = value
                    send(("DataChangeError" if bad else "DataChanged") + "\n" + PROMPT)
                    writing, pending = False, ""
                elif ch == "m":
                    send("m\nMaintenanceMode\n" + PROMPT)
                elif ch == "r":
                    send("r\n" + "".join("%s=%s\n" % (k, settings[k]) for k, _ in table) + "FDL success.\n" + PROMPT)
                elif ch == "s":
                    writing = True
                elif ch == "d":
                    settings = dict(table)
                    send("d\nDefaulting\n" + PROMPT)
                elif ch == "e":
                    send("e\nExit\n")
                elif ch in "ul":
                    print({"u": "firmware update requested", "l": "LTE module update requested"}[ch], flush=True)
                if ch in "mrsdeul":
                    print("command " + ch, flush=True)
    finally:
        if port != os.ttyname(slave_fd):
            os.unlink(port)


if __name__ == "__main__":
    main()
