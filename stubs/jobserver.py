#!/usr/bin/env python3
"""Stand-in for the job server's service (it drives the disc robots, so it is not rebuilt) and for
the licence server it asks, which always refuses.

    python3 stubs/jobserver.py [SERVER]

SERVER defaults to this machine's name. Under Mono with MONO_IOMAP=all the share
\\\\SERVER\\BRIROTECJobs\\ is the folder /SERVER/BRIROTECJobs/ (a name such as tmp\\t1 gives
/tmp/t1/BRIROTECJobs). What is missing of the share is laid out from stubs/share. Then each
Clients/<client>/Message.ptmsg is taken, logged and answered, as JalriVo's XMLNetMessage writes it.
"""
import datetime, hashlib, os, shutil, socket, sys, tempfile, time, zipfile
import xml.etree.ElementTree as ET

HERE = os.path.dirname(os.path.abspath(__file__))
MSG_UPDATESOFTWARE, MSG_GENERATEREPORT, MSG_ACTIVATE_INTERNET, MSG_ACTIVATE_LOCAL, MSG_DEACTIVATE = 2, 3, 4, 5, 6
NAMES = {0: "MSG_ABORTJOB", 1: "MSG_ROBOTACTION", 2: "MSG_UPDATESOFTWARE", 3: "MSG_GENERATEREPORT",
         4: "MSG_ACTIVATE_INTERNET", 5: "MSG_ACTIVATE_LOCAL", 6: "MSG_DEACTIVATE"}


def share_path(server):
    return "/" + server.replace("\\", "/").strip("/") + "/BRIROTECJobs"


def log(share, level, source, message):
    """Appends a line in the form CtrlLogging reads: level in field 1, message in 3, time in 8."""
    path = os.path.join(share, "Log", "BRIROTECService.log")
    with open(path, "a+", encoding="ascii", errors="replace") as f:
        f.seek(0)
        number = sum(1 for _ in f) + 1
        now = datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S")
        f.write('"%d";"%s";"%s";"%s";"0";"";"";"";"%s"\n' % (number, level, source, message.replace(";", ","), now))


def write_xml(tree, path):
    """Writes through a temporary file, so a reader never sees half a file."""
    fd, tmp = tempfile.mkstemp(dir=os.path.dirname(path))
    with os.fdopen(fd, "wb") as f:
        tree.write(f, encoding="UTF-8", xml_declaration=True)
    os.replace(tmp, path)


def set_service_values(share, values):
    path = os.path.join(share, "PTServiceSettings.xml")
    tree = ET.parse(path)
    for name, value in values.items():
        tree.getroot().find(name).text = value
    write_xml(tree, path)


def lay_out(share, server):
    """Copies what is missing of the share from stubs/share and fills in this machine's values."""
    seed = os.path.join(HERE, "share")
    fresh = not os.path.exists(os.path.join(share, "PTServiceSettings.xml"))
    for root, dirs, files in os.walk(seed):
        target = os.path.join(share, os.path.relpath(root, seed))
        os.makedirs(target, exist_ok=True)
        for name in files:
            if not os.path.exists(os.path.join(target, name)):
                shutil.copy(os.path.join(root, name), target)
    for name in ("Clients", "Reports", "Updates"):
        os.makedirs(os.path.join(share, name), exist_ok=True)
    if fresh:
        digest = hashlib.sha1(server.upper().encode()).hexdigest().upper()
        set_service_values(share, {
            "DRIVE_TOTAL_SPACE": str(shutil.disk_usage(share).total // 1024),
            "LICENSE/INSTALLATION_ID": "-".join(digest[i:i + 5] for i in range(0, 20, 5))})


def licence_server(kind, param):
    """The licence server's stand-in knows no licence: it refuses every request with the code
    for what it was sent, a licence number (-20) or an unlock code (-3)."""
    return -3 if kind == MSG_ACTIVATE_LOCAL else -20


def install_update(share, param):
    """Installs the downloaded update file named in param: the versions it carries become the
    service's. The file is looked up in the share's Updates folder by its name."""
    name = param.replace("\\", "/").rsplit("/", 1)[-1]
    update = ET.parse(os.path.join(share, "Updates", name)).getroot()
    values = {tag: update.findtext(tag) for tag in ("SERVICE_VERSION", "LCD_VERSION") if update.findtext(tag)}
    time.sleep(2)
    set_service_values(share, values)
    return values


def generate_report(share, client):
    """Writes a zip of the service log and settings into Reports."""
    stamp = datetime.datetime.now().strftime("%Y%m%d_%H%M%S")
    path = os.path.join(share, "Reports", "Report_%s_%s.zip" % (client, stamp))
    with zipfile.ZipFile(path, "w") as report:
        for name in ("Log/BRIROTECService.log", "PTServiceSettings.xml", "PTAdminSettings.xml"):
            report.write(os.path.join(share, name), name)
    return os.path.basename(path)


def handle(share, path):
    try:
        message = ET.parse(path).getroot()
    except ET.ParseError:
        return  # still being written: taken on the next round
    os.remove(path)
    kind = int(message.findtext("MESSAGE_TYPE"))
    client = message.findtext("CLIENT") or "?"
    param = message.findtext("SPARAM") or ""
    log(share, "Information", "Service", "%s received from %s" % (NAMES.get(kind, kind), client))
    try:
        if kind == MSG_GENERATEREPORT:
            log(share, "Information", "Service", "Report %s written" % generate_report(share, client))
        elif kind == MSG_UPDATESOFTWARE:
            values = install_update(share, param)
            log(share, "Information", "Service", "Update installed: " + ", ".join("%s %s" % kv for kv in values.items()))
        elif kind in (MSG_ACTIVATE_INTERNET, MSG_ACTIVATE_LOCAL, MSG_DEACTIVATE):
            error = licence_server(kind, param)
            set_service_values(share, {"LICENSE/ACTIVATE_ERROR": str(error)})
            log(share, "Warning", "Licensing", "The license server refused the request: error %d" % error)
    except (OSError, ET.ParseError, AttributeError) as e:
        log(share, "Error", "Service", "%s failed: %s" % (NAMES.get(kind, kind), e))


def main():
    server = sys.argv[1] if len(sys.argv) > 1 else socket.gethostname()
    share = share_path(server)
    lay_out(share, server)
    log(share, "Information", "Service", "Service started")
    print("serving %s" % share, flush=True)
    while True:
        clients = os.path.join(share, "Clients")
        for client in sorted(os.listdir(clients)):
            path = os.path.join(clients, client, "Message.ptmsg")
            if os.path.isfile(path):
                handle(share, path)
        time.sleep(0.5)


if __name__ == "__main__":
    main()
