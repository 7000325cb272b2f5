import os, re, subprocess, uuid
import pytest, requests

URL = "http://127.0.0.1:8080/"
PAGE = "Talents/Default.aspx"
SRC = os.path.join(os.path.dirname(__file__), "..", "src")


def post(session, page, fields, files=None):
    html = session.get(URL + page).text
    for name in "__VIEWSTATE", "__EVENTVALIDATION":
        fields[name] = re.search(f'id="{name}" value="([^"]*)"', html).group(1)
    return session.post(URL + page, data=fields, files=files)


def signed_in():
    session = requests.Session()
    post(session, "Visitor/auditionbuilder.aspx", {"TextBox1": "7", "Button1": "Sign in"})
    return session


def rows(sql):
    return subprocess.run(["mysql", "-N", "auditionbuilder", "-e", sql], capture_output=True, text=True, check=True).stdout.splitlines()


def test_visitor_is_sent_to_sign_in_then_sees_upload_forms():
    assert requests.get(URL + PAGE).url == URL + "Visitor/auditionbuilder.aspx"
    page = signed_in().get(URL + PAGE).text
    assert all(f'type="file" name="FileUpload{n}"' in page for n in "123")


@pytest.mark.parametrize("n, ext, table, folder", [("1", ".mp4", "videos", "Video"), ("2", ".mp3", "audios", "Audio"), ("3", ".png", "photos", "Photos")])
@pytest.mark.parametrize("case", [str.lower, str.upper])
def test_upload_is_saved_and_recorded(n, ext, table, folder, case):
    name, data = uuid.uuid4().hex + case(ext), os.urandom(999)
    page = post(signed_in(), PAGE, {"TextBox" + n: name, "Button" + n: "x"}, {"FileUpload" + n: (name, data)})
    assert folder.rstrip("s") + " Uploaded Successfullty" in page.text
    (row,) = [r for r in rows(f"SELECT * FROM {table}") if r.endswith(name)]
    path = row.split("\t")[-1]
    assert row == "\t".join(["7"] + [name] * (n != "3") + [path])
    assert path.startswith(f"../{folder}/")
    with open(os.path.join(SRC, path[3:]), "rb") as f:
        assert f.read() == data


def test_wrong_type_or_no_file_is_refused():
    session = signed_in()
    before = rows("SELECT * FROM videos"), os.listdir(os.path.join(SRC, "Video"))
    for files in {"FileUpload1": ("notes.txt", b"x")}, None:
        assert "Invalid File Type" in post(session, PAGE, {"TextBox1": "t", "Button1": "x"}, files).text
    assert (rows("SELECT * FROM videos"), os.listdir(os.path.join(SRC, "Video"))) == before
